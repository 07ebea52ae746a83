/*
 * Lets a user request a passcode reset by email: the handler checks that the email box is filled,
 * posts the typed address to the forget-passcode endpoint, and maps the reply's status code to a
 * message.
 */
using NorreDor.HealthStewardApp.Control;
using DralaTix.Net;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgetPasscodePage : StandardPage
    {
        public ForgetPasscodePage()
        {
            InitializeComponent();
        }

        private async void OnRestPasscode(object sender, System.EventArgs e)
        {
            // A null or empty email stops here with a prompt, so no request is sent.
            if (string.IsNullOrEmpty(TextBox_Email.Text))
            {
              await  ShowMessage("請輸入電子郵件信箱");
                return;
            }

            var account = TextBox_Email.Text;
            WebApiClient client = new WebApiClient();
            // The raw text is the whole payload, and the server judges whether the address is
            // valid.
            DataRequest request = client.CreateDataRequest(account);
            DataResponse response = await client.PostAsync(ApiLocation.ForgetPasscode, request);
            switch (response.StatusCode)
            {
                case System.Net.HttpStatusCode.OK:
                    await ShowMessage("已將重設密碼的連結寄到您的電子信箱了!");
                    break;

                // BadRequest and NotFound both show the same wrong-email message.
                case System.Net.HttpStatusCode.BadRequest:
                case System.Net.HttpStatusCode.NotFound:
                    await ShowMessage("您輸入的電子郵件信箱錯誤");
                    break;

                // Any other status, such as 500, passes the response's Message to the generic
                // error display.
                default:
                    await ShowErrorMessage(new System.Exception(response.Message));
                    break;
            }

        }
    }
}
