/*
 * Produces notification texts for referrals, pending reviews and member reminders. Most methods
 * fill one shared HTML template by replacing {Subject}, {Content} and {Footer} in that order,
 * always with an empty footer, and return the whole page. MemberNoticeContent and
 * MemberPharmaceuticallyNoticeContent return a plain sentence instead. Content is built by joining
 * the caller's values with string concatenation. Dates are printed with ToShortDateString, so
 * their format follows the current culture.
 */
using System;

namespace NorreDor.HealthSteward
{
    public static class MailFormatClass
    {

        /// <summary>
        /// Each placeholder appears once in the template. The site title in the head and in the
        /// bottom bar, the logo and the styles are all fixed. The Replace calls run one after
        /// another over the whole string, so placeholder text inside a value inserted earlier gets
        /// replaced as well.
        /// </summary>
        private static string MailString = "<!DOCTYPE html>\r\n" +
            "            <html lang='en'>\r\n" +
            "            <head>\r\n" +
            "                <meta charset='UTF-8'>\r\n" +
            "                <title>桃園市民健康照護-醫療小管家資訊管理系統</title>\r\n" +
            "                <meta name='robots' content='noindex'>\r\n" +
            "                <meta name='googlebot' content='noindex'>\r\n" +
            "                <meta name='description' content='桃園市民健康照護-醫療小管家資訊管理系統'>\r\n" +
            "                <meta name='keywords' content='桃園市民健康照護-醫療小管家資訊管理系統' />\r\n" +
            "            </head>\r\n" +
            "            <style>\r\n" +
            "            a{\r\n" +
            "\t            color:#1951B7;\r\n" +
            "\t            text-decoration:none;\r\n" +
            "\t            }\r\n" +
            "            a:hover{\r\n" +
            "\t            color:#FF6500;\r\n" +
            "\t            }\r\n" +
            "            .tblist{\r\n" +
            "\t            width:100%;\r\n" +
            "\t            margin-bottom:15px;\r\n" +
            "\t            }\r\n" +
            "            .tblist th{\r\n" +
            "\t            border-bottom:1px dotted #9F9F9F;\r\n" +
            "\t            padding:5px 3px 5px 0px;\r\n" +
            "\t            width:15%;\r\n" +
            "\t            vertical-align:top;\r\n" +
            "\t            }\r\n" +
            "            .tblist td{\r\n" +
            "\t            border-bottom:1px dotted #9F9F9F;\r\n" +
            "\t            padding:5px 3px 5px 0px;\r\n" +
            "\t            width:85%;\r\n" +
            "\t            color:#1F5FB0;\r\n" +
            "\t            vertical-align:top;\r\n" +
            "\t            }\r\n" +
            "\r\n" +
            "            </style>\r\n" +
            "\r\n" +
            "            <body style='padding:20px;' >\r\n" +
            "\r\n" +
            "                <table cellpadding='0' cellspacing='0' style=' width:700px; text-align:left; border:#90cebb solid 5px; margin-left:auto; margin-right:auto;' >\r\n" +
            "                    <tr>\r\n" +
            "                    <td height='80px' ><img src='https://health-portal.example/Images/logo.png' width='700px' height='80px' alt='桃園市民健康照護-醫療小管家資訊管理系統'/></td>\r\n" +
            "                    </tr>\r\n" +
            "                    <tr>\r\n" +
            "                    <td style='padding:20px;'>\r\n" +
            "        \r\n" +
            "                    <h1 style='font-size:20px; color:#146f53;'>{Subject}</h1>\r\n" +
            "                  \r\n" +
            "                    <p style='padding-left:55px; padding-right:55px; font-size:16px; color:#555555; line-height:26px;'>\r\n" +
            "\t\t            {Content}\r\n" +
            "                    </p>      \r\n" +
            "                     </td>\r\n" +
            "                    </tr>\r\n" +
            "                  <tr>\r\n" +
            "                        <td style='text-align:center; padding:10px'><a style='color:#D10003; font-size:15px; '>{Footer}</a></td>\r\n" +
            "                        </tr>\r\n" +
            "                    <tr>\r\n" +
            "                    <td style='color:#ffffff; background-color:#90cebb; text-align:center; font-size:13px; padding:3px;'>桃園市民健康照護-醫療小管家資訊管理系統</td>\r\n" +
            "                    </tr>\r\n" +
            "                </table>\r\n" +
            "\r\n" +
            "\r\n" +
            "            </body>\r\n" +
            "\r\n" +
            "            </html>";

        public static string ReferralsDoneMail(string ToOrgCode, string ToOrgName, string FromOrgCode, string FromOrgName
            , string PatName, DateTime ReferralsDate)
        {
            // The subject text, prefix included, becomes the page heading.
            string MailSubject = "主旨：「桃園市民健康照護-醫療小管家資訊管理系統」轉介通知";

            var OrgName = ToOrgName;
            var Desc = FromOrgName;
            // Greets ToOrgName, then names FromOrgName and the referral date. The date appears
            // both in the sentence and on its own line, and the last line links to the system
            // site.
            var MailContent = " " + OrgName + "， 您好，<br>\r\n" +
                "                    通知您，" + Desc + "於" + ReferralsDate.ToShortDateString() + "轉介個案至 貴機構<br><br>\r\n" +
                "                    個案姓名：" + PatName + "<br>\r\n" +
                "                    轉介日期：" + ReferralsDate.ToShortDateString() + "<br><br>\r\n" +
                "                    若您需要查詢個案轉介詳細資料，請登入本網站至「轉介服務>個案追蹤」。<br>\r\n" +
                "                    「桃園市民健康照護-醫療小管家資訊管理系統」網址<a href='http://health-portal.example/'>health-portal.example</a>";
            // Replacing {Footer} with an empty string removes the footer text, but the footer row
            // stays in the table.
            string Mail = MailString.Replace("{Subject}", MailSubject)
                .Replace("{Content}", MailContent)
                .Replace("{Footer}", "");
            return Mail;
        }

        public static string ReferralsRelyMail(string ToOrgCode, string ToOrgName, string FromOrgCode, string FromOrgName
            , string PatName, DateTime ReferralsDate, DateTime RelayDate)
        {
            string MailSubject = "主旨：「桃園市民健康照護-醫療小管家資訊管理系統」轉介已回覆通知";
            var OrgName = ToOrgName;
            var Desc = FromOrgName;
            // Same layout as ReferralsDoneMail, except that the opening sentence uses RelayDate as
            // the reply date while the date line still shows ReferralsDate.
            var MailContent = " " + OrgName + "， 您好，<br>\r\n" +
                "                    通知您，" + Desc + "於" + RelayDate.ToShortDateString() + "已回覆轉介<br><br>\r\n" +
                "                    個案姓名：" + PatName + "<br>\r\n" +
                "                    轉介日期：" + ReferralsDate.ToShortDateString() + "<br><br>\r\n" +
                "                    若您需要查詢個案轉介詳細資料，請登入本網站至「轉介服務>個案追蹤」。<br>\r\n" +
                "                    「桃園市民健康照護-醫療小管家資訊管理系統」網址<a href='http://health-portal.example/'>health-portal.example</a>";
            string Mail = MailString.Replace("{Subject}", MailSubject)
                .Replace("{Content}", MailContent)
                .Replace("{Footer}", "");
            return Mail;
        }

        public static string PatCheckMail(string ToOrgCode, string ToOrgName, string PatName, string PatIdno, string Message)
        {
            string MailSubject = "主旨：「桃園市民健康照護-醫療小管家資訊管理系統」待審核案件通知";

            var OrgName = ToOrgName;
            // The member line is the ID number, a space, then the name. Message follows on its own
            // line, before the sign-in hint.
            var UserInfo = PatIdno + " " + PatName;
            var MailContent = " " + OrgName + "， 您好，<br>\r\n" +
                "                    通知您，有待審案件<br><br>\r\n" +
                "                    會員：" + UserInfo + "<br>\r\n" +
                "                  " + Message + "<br><br>\r\n" +
                "                     若您需要查看個案，請登入本網站至「首頁>待處理事項」。<br>\r\n" +
                "                    「桃園市民健康照護-醫療小管家資訊管理系統」網址<a href='http://health-portal.example/'>health-portal.example</a>";
            string Mail = MailString.Replace("{Subject}", MailSubject)
                .Replace("{Content}", MailContent)
                .Replace("{Footer}", "");
            return Mail;
        }

        /// <summary>
        /// Returns a plain sentence, not a page built from the template.
        /// </summary>
        public static string MemberNoticeContent(string OrgType, string FromOrgName, string ToOrgName, string Divisions
            , DateTime VisitsDate, string Apn)
        {
            string Result = "";
            string Time = "";
            // Apn "1", "2" and "3" map to the morning, afternoon and evening session labels. Any
            // other value leaves the label empty, so the sentence gets two spaces in a row before
            // its comma.
            if (Apn == "1")
            {
                Time = "早診";
            }
            else if (Apn == "2")
            {
                Time = "午診";
            }
            else if (Apn == "3")
            {
                Time = "晚診";
            }

            // "RH" and "RC" give text that includes the division and the session, "RP" leaves both
            // out, and any other OrgType returns an empty string.
            if (OrgType == "RH" || OrgType == "RC")
            {
                Result = FromOrgName + " 替您申請轉介掛號 " + ToOrgName + " 之 " + Divisions + " ，看診日期為 " + VisitsDate.ToShortDateString()
                    + " " + Time + " ，請於看診時間前報到就診。";
            }
            else if (OrgType == "RP")
            {
                Result = FromOrgName + " 替您申請轉介掛號 " + ToOrgName + " ，看診日期為 " + VisitsDate.ToShortDateString()
                    + " ，請於看診時間前報到就診。";
            }
            return Result;
        }

        public static string MemberReferralsMail(string Name, DateTime? VisitTime, string ToOrg, string Divisions, string VisitsNo)
        {
            string MailSubject = "轉診掛號提醒";

            // VisitTime.Value throws InvalidOperationException when VisitTime is null.
            // ToShortDateString shows only the date, not the time of day.
            var MailContent = " " + Name + "， 您好，<br>\r\n" +
                "                  提醒您依約看診：<br><br>\r\n" +
                "                    時間：" + VisitTime.Value.ToShortDateString() + "<br>\r\n" +
                "                    醫院：" + ToOrg + "<br>\r\n" +
                "                    科別：" + Divisions + "<br>\r\n" +
                "                    診號：" + VisitsNo + "<br><br>";

            // Unlike the referral mails, no site link follows the visit details.
            return MailString.Replace("{Subject}", MailSubject).Replace("{Content}", MailContent).Replace("{Footer}", "");
        }

        public static string MemberPharmaceuticallyNoticeContent(string FromOrgName, string ToOrgName, DateTime? CreateDatetime)
        {
            // Returns plain text. A null CreateDatetime throws InvalidOperationException from
            // .Value.
            return FromOrgName + " 替您申請轉介藥事服務，轉介申請日期為 " + CreateDatetime.Value.ToShortDateString()
                + " ，請您抽空至 " + ToOrgName + " 。";
        }

        public static string CheckAccountEmail(string BySubject, string ByContent)
        {
            // The caller supplies both subject and content, which go into the template unchanged;
            // the footer is blanked.
            return MailString.Replace("{Subject}", BySubject).Replace("{Content}", ByContent).Replace("{Footer}", "");
        }
    }
}
