/*
 * Turns an update DataResponse into a read-only HTTP status, LoginValidationCode, message and
 * payload. Codes not defined in the enum become Unknown, and the server message is replaced by a
 * fixed one.
 */
using System;
using System.Net;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 更新結果
    /// </summary>
    public class UpdateResult
    {
        public HttpStatusCode HttpStatusCode { get; }
        public LoginValidationCode Status { get; }
        public string Message { get; }
        public LoginResponseViewModel Data { get; }

        public UpdateResult(DataResponse<LoginResponseViewModel> ByResponse)
        {
            // This local shadows the Message property and is assigned to it at the end, which lets
            // the fallback text override the server message.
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
            if (ByResponse.StatusCode == HttpStatusCode.OK)
            {
                // Only Succeed and Passwordless keep the payload. LoginPasswordExpired with HTTP
                // 200 leaves Data null here.
                if (Status == LoginValidationCode.Succeed || Status == LoginValidationCode.Passwordless)
                {
                    Data = ByResponse.Data;
                }
            }

            this.Status = Status;
            this.Message = Message;
            this.Data = Data;
        }
    }
}
