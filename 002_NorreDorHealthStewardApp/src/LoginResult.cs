/*
 * Turns a login DataResponse into a read-only result holding the HTTP status, a checked
 * LoginValidationCode, the message and the payload. Any code that LoginValidationCode does not
 * define becomes Unknown, and the server message is replaced by a fixed one.
 */
using System;
using System.Net;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 登入結果的資料模型
    /// </summary>
    public class LoginResult
    {
        public HttpStatusCode HttpStatusCode { get; }
        public LoginValidationCode Status { get; }
        public string Message { get; }
        public LoginResponseViewModel Data { get; }

        public LoginResult(DataResponse<LoginResponseViewModel> ByResponse)
        {
            // This local shadows the Message property and is only copied into it at the end, so
            // the fallback text below can still replace it.
            string Message = ByResponse.Message;
            HttpStatusCode = ByResponse.StatusCode;

            //驗證狀態名稱有無定義
            LoginValidationCode Status;
            if (Enum.IsDefined(typeof(LoginValidationCode), ByResponse.Code))
                Status = (LoginValidationCode)ByResponse.Code;
            else
            {
                Status = LoginValidationCode.Unknown;
                Message = "無法解析回應代碼";
            }

            LoginResponseViewModel Data = null;
            // Data is kept only for HTTP 200 with Succeed, Passwordless or LoginPasswordExpired.
            // For example, 200 with Unknown, or 401 with Succeed, leaves Data null.
            if (ByResponse.StatusCode == HttpStatusCode.OK)
            {
                switch (Status)
                {

                    case LoginValidationCode.Succeed:
                    case LoginValidationCode.Passwordless:
                    case LoginValidationCode.LoginPasswordExpired:
                        Data = ByResponse.Data;
                        break;
                }
            }

            this.Status = Status;
            this.Message = Message;
            this.Data = Data;
        }
    }
}
