/*
 * Drives a Bluetooth LE blood pressure meter through request and reply frames written as hex text.
 * Each public command builds its command text, stores it in _CurrentCommand, resets a reply buffer
 * and a TaskCompletionSource keyed by that text, writes the bytes to the write characteristic,
 * then waits for the reply or Timeout. Chunks from the notify characteristic are appended to the
 * current command's buffer. Once the buffer passes the header, end and length checks,
 * ResloveResponse splits it into frames and verifies each checksum, and ResloveData turns a
 * matching frame into the command's result. Only one command is tracked at a time.
 */
namespace DralaTix.Meter.Microlife
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    using DralaTix.Bluetooth.Le;

    /// <summary>
    /// 微笑生理量測 血壓計
    /// </summary>
    public class MicrolifeBloodPressureMeter : MicrolifeMeter
    {
        /// <summary>
        /// 判斷是回傳資料需要被接收的命令
        /// </summary>
        /// <remarks>
        /// 只有回傳資料才會被接收
        /// </remarks>
        public enum ReceiveCommandType
        {
            /// <summary>
            /// 讀取歷史資料
            /// </summary>
            ReadHistory = 0,

            /// <summary>
            /// 格式化
            /// </summary>
            ClearHistory = 3,

            /// <summary>
            /// 關閉裝置
            /// </summary>
            Disconnect = 4,

            /// <summary>
            /// 讀取用戶、版本資訊
            /// </summary>
            ReadUserIdAndVersionData = 5,

            /// <summary>
            /// 寫入用戶資訊
            /// </summary>
            SetUserData = 6
        }

        /// <summary>
        /// Text of the last command sent; every notification is matched to it, and each new send
        /// replaces it, so chunks that arrive later are appended to the newer command's buffer.
        /// </summary>
        private String _CurrentCommand;

        /// <summary>
        /// Reply buffers keyed by full command text; a buffer is cleared only when the same text is
        /// sent again, because ResloveResponse works on a copy and never trims it.
        /// </summary>
        private ConcurrentDictionary<String, StringBuilder> _CommandReceives;

        /// <summary>
        /// Pending results keyed by full command text; each send swaps in a fresh source, so an
        /// earlier caller waiting on the same text is no longer completed by replies and ends only
        /// on its own Timeout.
        /// </summary>
        private ConcurrentDictionary<String, TaskCompletionSource<Object>> _CommandTaskCompletionSources;

        /// <summary>
        /// Fixed ids set once by the constructor; the service and notify ids filter every
        /// notification.
        /// </summary>
        private Guid _ServiceId;

        private Guid _NotifyCharacteristicId;

        private Guid _WriteCharacteristicId;

        private Guid _UpdateNotificationDescriptorId;

        public override MeterType Type { get => MeterType.BloodPressureMeter; }

        public MicrolifeBloodPressureMeter(BluetoothLePeripheral ByPeripheral) : base(ByPeripheral)
        {
            // 實體通道
            var ServiceId = Guid.Parse("0000fff0-0000-1000-8000-00805f9b34fb");

            // 給電腦的資訊
            var WriteCharacteristicId = Guid.Parse("0000fff2-0000-1000-8000-00805f9b34fb");

            // 給APP的資訊
            var NotifyCharacteristicId = Guid.Parse("0000fff1-0000-1000-8000-00805f9b34fb");

            // 原生設定啓用通知
            var UpdateNotificationDescriptorId = Guid.Parse("00002902-0000-1000-8000-00805f9b34fb");

            _ServiceId = ServiceId;
            _WriteCharacteristicId = WriteCharacteristicId;
            _NotifyCharacteristicId = NotifyCharacteristicId;
            _UpdateNotificationDescriptorId = UpdateNotificationDescriptorId;
            // The resource is looked up by its manifest name in this assembly, so that name must
            // match the embedded file.
            Image = Environments.GetManifestResource(typeof(MicrolifeBloodPressureMeter).Assembly, "DralaTix.Meter.Images.Microlife.meter_A6BT.png");
            _CommandReceives = new ConcurrentDictionary<string, StringBuilder>();
            _CommandTaskCompletionSources = new ConcurrentDictionary<string, TaskCompletionSource<object>>();
        }

        /// <summary>
        /// Connects through the base class, then listens on the write and the notify
        /// characteristic; command replies are handled only in OnCharacteristicValueReceived for
        /// the notify characteristic.
        /// </summary>
        public override async Task ConnectAsync(CancellationTokenSource ByCancellationTokenSource = null)
        {
            await base.ConnectAsync();

            // 監看 發送資料 特徵
            await Peripheral.ListenCharactericAsync(_ServiceId, _WriteCharacteristicId);

            // 監看 接收資料 特徵
            await Peripheral.ListenCharactericAsync(_ServiceId, _NotifyCharacteristicId);
        }

        /// <summary>
        /// Only forwards to the base; commands still waiting end on a reply or on Timeout.
        /// </summary>
        public override async Task DisconnectAsync()
        {
            await base.DisconnectAsync();
        }

        /// <summary>
        /// Appends each chunk as hex to the current command's buffer and resolves only when the
        /// whole buffer passes the header, end and length checks, so a reply split over several
        /// notifications is parsed once complete.
        /// </summary>
        protected override void OnCharacteristicValueReceived(CharacteristicValueReceivedEventArgs e)
        {
            // Ignores chunks before any command is sent and those from other services or
            // characteristics.
            if (string.IsNullOrEmpty(_CurrentCommand) || !e.ServiceId.Equals(_ServiceId) || !e.CharacteristicId.Equals(_NotifyCharacteristicId))
            {
                return;
            }

            // Both entries are registered before the command is written, so a miss here means no
            // command under the current text.
            if (!_CommandTaskCompletionSources.TryGetValue(_CurrentCommand, out var TaskCompletionSource))
            {
                return;
            }

            if (!_CommandReceives.TryGetValue(_CurrentCommand, out var StringBuilder))
            {
                return;
            }

            var ResponseData = ToHexString(e.Data);
            StringBuilder.Append(ResponseData);

            var _DataString = StringBuilder.ToString();
            var IsCorrectHeader = this.IsCorrectHeader(_DataString);
            var IsCorrentEnd = this.IsCorrectEnd(_DataString);
            var GetCorrectLength = this.GetCorrectLength(_DataString);
            // The buffer must be at least GetCorrectLength long; longer buffers also pass, so
            // several frames can be handled in one call.
            if (IsCorrectHeader && IsCorrentEnd && !(_DataString.Length < GetCorrectLength))
            {
                ResloveResponse(_DataString, TaskCompletionSource);
            }
        }

        /// <summary>
        /// 讀取歷史資料並同步時間(進入配對模式)
        /// </summary>
        public async Task<MicrolifeBloodPressureMeterDataRecord> ReadHistorysOrCurrDataAndSyncTiming()
        {
            // The current UTC time goes out as six two-character hex fields, year modulo 100
            // first: an hour of 14 becomes 0E and a year ending in 24 becomes 18.
            var CurrentDateTime = DateTime.UtcNow;
            var Format = "X2";
            var Extentsion = new StringBuilder();
            Extentsion.Append((CurrentDateTime.Year % 100).ToString(Format));
            Extentsion.Append(CurrentDateTime.Month.ToString(Format));
            Extentsion.Append(CurrentDateTime.Day.ToString(Format));
            Extentsion.Append(CurrentDateTime.Hour.ToString(Format));
            Extentsion.Append(CurrentDateTime.Minute.ToString(Format));
            Extentsion.Append(CurrentDateTime.Second.ToString(Format));
            var SendCommandText = GenerateCommandString("00", Extentsion.ToString());
            // The extension includes seconds, so the command text, and with it the dictionary key,
            // usually differs from call to call.
            _CurrentCommand = SendCommandText;

            // 取得
            if (_CommandReceives.TryGetValue(SendCommandText, out var StringBuilder))
            {
                // Clearing drops chunks left from an earlier send of the same text, which would
                // otherwise sit in front of the new reply.
                StringBuilder.Clear();
            }
            else
            {
                StringBuilder = new StringBuilder();
                _CommandReceives.TryAdd(SendCommandText, StringBuilder);
            }

            // 取得
            _CommandTaskCompletionSources.TryRemove(SendCommandText, out var TaskCompletionSource);

            // A completed TaskCompletionSource cannot be reset, so each send needs a new one.
            TaskCompletionSource = new TaskCompletionSource<Object>();
            _CommandTaskCompletionSources.TryAdd(SendCommandText, TaskCompletionSource);

            var CommandBytes = CreateCommandBytes(SendCommandText);
            // The write comes only after the buffer and the source are registered, so even a very
            // fast first reply chunk finds both.
            await Peripheral.WriteCharactericValueAsync(_ServiceId, _WriteCharacteristicId, CommandBytes);

            // WhenAny returns whichever task finishes first; with the default infinite Timeout the
            // delay never finishes and only a reply ends the wait.
            var WhenAnyTask = await Task.WhenAny(TaskCompletionSource.Task, Task.Delay(Timeout));
            // If the delay won, no reply came in time and the command yields null.
            if (!WhenAnyTask.Equals(TaskCompletionSource.Task))
            {
                return null;
            }

            // Result does not block here because the task has already completed.
            var TaskResult = TaskCompletionSource.Task.Result;
            if (TaskResult is null)
            {
                return null;
            }

            // The as cast yields null when the result is not a data record.
            var DataRecord = TaskResult as MicrolifeBloodPressureMeterDataRecord;
            return DataRecord;
        }

        /// <summary>
        /// 讀取用戶與版本資料
        /// </summary>
        public async Task<Tuple<User, VersionData>> ReadUserAndVersionDataAsync()
        {
            // Command 05 carries no extension; its reply is parsed into the user and version tuple
            // in ResloveData.
            var SendCommandText = GenerateCommandString("05", String.Empty);
            _CurrentCommand = SendCommandText;

            // 取得
            if (_CommandReceives.TryGetValue(SendCommandText, out var StringBuilder))
            {
                StringBuilder.Clear();
            }
            else
            {
                StringBuilder = new StringBuilder();
                _CommandReceives.TryAdd(SendCommandText, StringBuilder);
            }

            // 取得
            _CommandTaskCompletionSources.TryRemove(SendCommandText, out var TaskCompletionSource);

            TaskCompletionSource = new TaskCompletionSource<Object>();
            _CommandTaskCompletionSources.TryAdd(SendCommandText, TaskCompletionSource);

            var CommandBytes = CreateCommandBytes(SendCommandText);
            await Peripheral.WriteCharactericValueAsync(_ServiceId, _WriteCharacteristicId, CommandBytes);

            var WhenAnyTask = await Task.WhenAny(TaskCompletionSource.Task, Task.Delay(Timeout));
            if (!WhenAnyTask.Equals(TaskCompletionSource.Task))
            {
                return null;
            }

            var TaskResult = TaskCompletionSource.Task.Result;
            if (TaskResult is null)
            {
                return null;
            }

            var Tuple = TaskResult as Tuple<User, VersionData>;
            return Tuple;
        }

        /// <summary>
        /// 清除記錄
        /// </summary>
        public async Task<Boolean> ClearHistoryAsync()
        {
            // Command 03; the meter answers with an 81 acknowledgement frame, which
            // ResloveResponse relabels with code 03 so ResloveData reports true.
            var SendCommandText = GenerateCommandString("03", String.Empty);

            // 儲存當前命令
            _CurrentCommand = SendCommandText;

            // 取得
            if (_CommandReceives.TryGetValue(SendCommandText, out var StringBuilder))
            {
                StringBuilder.Clear();
            }
            else
            {
                StringBuilder = new StringBuilder();
                _CommandReceives.TryAdd(SendCommandText, StringBuilder);
            }

            // 取得
            _CommandTaskCompletionSources.TryRemove(SendCommandText, out var TaskCompletionSource);

            TaskCompletionSource = new TaskCompletionSource<Object>();
            _CommandTaskCompletionSources.TryAdd(SendCommandText, TaskCompletionSource);

            var CommandBytes = CreateCommandBytes(SendCommandText);
            await Peripheral.WriteCharactericValueAsync(_ServiceId, _WriteCharacteristicId, CommandBytes);

            // 沒有在指定timeout內完成任務
            var WhenAnyTask = await Task.WhenAny(TaskCompletionSource.Task, Task.Delay(Timeout));
            if (!WhenAnyTask.Equals(TaskCompletionSource.Task))
            {
                return false;
            }

            // 有回傳空值
            var TaskResult = TaskCompletionSource.Task.Result;
            if (TaskResult is null)
            {
                return false;
            }

            // Unboxes the bool set by ResloveData; false also covers timeout and a null result.
            var Result = Convert.ToBoolean(TaskResult);
            return Result;
        }

        /// <summary>
        /// 傳送用戶資料
        /// </summary>
        /// <param name="ById">身分證(最多11個字)</param>
        /// <param name="ByAge">年齡</param>
        public async Task<Boolean> SetUserDataAsync(String ById, Int32 ByAge)
        {
            // ById must not be null; ids longer than 11 characters are cut to 11.
            var Id = ById;
            if (Id.Length > 11)
            {
                Id = ById.Substring(0, 11);
            }

            //將Id以ASCII進制轉為HexString
            var IdHex = ToHexString(Encoding.ASCII.GetBytes(Id));

            //不足11字會補空白(20HEX)為11個字
            if (Id.Length < 11)
            {
                // Example: "A123" gives hex 41313233, and 11 - 4 = 7 is passed as the number of
                // padding spaces.
                IdHex = AppendSpaceCharHexStr(IdHex, (11 - Id.Length));
            }

            //以兩字元 Hex(16)=Dec(10)的方式儲存年齡
            var AgeExtension = $"{ByAge.ToString("X2")}";

            //結合指令
            var Extension = $"{IdHex}{AgeExtension}";
            // The payload is the padded id hex followed by the age in hex, so 30 becomes 1E; X2 is
            // only a minimum width, so ages above 255 add digits.
            var SendCommandText = GenerateCommandString("06", Extension);

            // 將Command保存在Class後續配對回傳訊息
            _CurrentCommand = SendCommandText;

            // 取得
            if (_CommandReceives.TryGetValue(SendCommandText, out var StringBuilder))
            {
                StringBuilder.Clear();
            }
            else
            {
                StringBuilder = new StringBuilder();
                _CommandReceives.TryAdd(SendCommandText, StringBuilder);
            }

            // 取得
            _CommandTaskCompletionSources.TryRemove(SendCommandText, out var TaskCompletionSource);

            TaskCompletionSource = new TaskCompletionSource<Object>();
            _CommandTaskCompletionSources.TryAdd(SendCommandText, TaskCompletionSource);

            var CommandBytes = CreateCommandBytes(SendCommandText);
            await Peripheral.WriteCharactericValueAsync(_ServiceId, _WriteCharacteristicId, CommandBytes);

            // 沒有在指定timeout內完成任務
            var WhenAnyTask = await Task.WhenAny(TaskCompletionSource.Task, Task.Delay(Timeout));
            if (!WhenAnyTask.Equals(TaskCompletionSource.Task))
            {
                return false;
            }

            // 有回傳空值
            var TaskResult = TaskCompletionSource.Task.Result;
            if (TaskResult is null)
            {
                return false;
            }

            // True only when an 81 acknowledgement was relabelled and resolved for this command.
            var Result = Convert.ToBoolean(TaskResult);
            return Result;
        }

        /// <summary>
        /// 斷開並關閉裝置
        /// </summary>
        /// <remarks>
        /// (不經過"Disconnect"函式)
        /// ※注意:
        /// 只能使用於"初次與配對完成後使用"
        /// (要再開啟時需要按開關)
        /// </remarks>
        public override async Task<Boolean> TurnOffDeviceAsync()
        {
            // Command 04; ResloveData completes it with true when a frame carrying code 04 comes
            // back. A bare 81 acknowledgement to this command falls into the default branch of
            // ResloveResponse and yields no result, so the wait then ends only on Timeout.
            var SendCommandText = GenerateCommandString("04", String.Empty);

            // 儲存當前命令
            _CurrentCommand = SendCommandText;

            // 取得
            if (_CommandReceives.TryGetValue(SendCommandText, out var StringBuilder))
            {
                StringBuilder.Clear();
            }
            else
            {
                StringBuilder = new StringBuilder();
                _CommandReceives.TryAdd(SendCommandText, StringBuilder);
            }

            // 取得
            _CommandTaskCompletionSources.TryRemove(SendCommandText, out var TaskCompletionSource);

            TaskCompletionSource = new TaskCompletionSource<Object>();
            _CommandTaskCompletionSources.TryAdd(SendCommandText, TaskCompletionSource);

            var CommandBytes = CreateCommandBytes(SendCommandText);
            await Peripheral.WriteCharactericValueAsync(_ServiceId, _WriteCharacteristicId, CommandBytes);

            // 沒有在指定timeout內完成任務
            var WhenAnyTask = await Task.WhenAny(TaskCompletionSource.Task, Task.Delay(Timeout));
            if (!WhenAnyTask.Equals(TaskCompletionSource.Task))
            {
                return false;
            }

            // 有回傳空值
            var TaskResult = TaskCompletionSource.Task.Result;
            if (TaskResult is null)
            {
                return false;
            }

            var Result = Convert.ToBoolean(TaskResult);
            return Result;
        }

        /// <summary>
        /// 回應判斷
        /// </summary>
        /// <param name="ByResponse">經過判斷的原始資料</param>
        private void ResloveResponse(String ByResponse, TaskCompletionSource<Object> ByTaskCompletionSource)
        {
            // The sent code is taken from _CurrentCommand at resolve time, not from the command
            // that filled the buffer.
            var SendCommandText = _CurrentCommand;
            var Response = ByResponse;

            // 判斷有效
            try
            {
                var IsCorrectHeader = this.IsCorrectHeader(Response);
                var IsCorrentEnd = this.IsCorrectEnd(Response);
                var GetCorrectLength = this.GetCorrectLength(Response);
                if (IsCorrectHeader && IsCorrentEnd && !(Response.Length < GetCorrectLength))
                {
                    // Works on a copy of the buffer and takes one frame from its front on each
                    // pass; the loop ends when the copy is empty or a branch breaks out.
                    var StringBuilder = new StringBuilder(ByResponse);
                    while (StringBuilder.Length != 0)
                    {
                        var DataString = StringBuilder.ToString();
                        var CorrectLength = this.GetCorrectLength(DataString);
                        // Frame layout by character position: 0-1 header, 2-3 length, 4-7 address,
                        // 8-9 command code, then data, with the last two characters as the
                        // checksum.
                        var TargetItem = DataString.Substring(0, CorrectLength);

                        //取Checksum
                        var OldChecksum = TargetItem.Substring((CorrectLength - 2), CorrectLength - (CorrectLength - 2));

                        //以operator DataType指令帶入計算:
                        var ReceiveCommandValue = TargetItem.Substring(8, 2);
                        // OldChecksum above takes exactly two characters, since its length
                        // argument reduces to 2.
                        string NewChecksum;
                        // The 91 and 81 acknowledgements carry no data, so their checksum is
                        // computed with 00 in the command position and the code in the data
                        // position.
                        if (ReceiveCommandValue.Equals("91") || ReceiveCommandValue.Equals("81"))
                        {
                            var Header = TargetItem.Substring(0, 2);
                            var Leng = TargetItem.Substring(2, 2);
                            var Adr = TargetItem.Substring(4, 4);
                            NewChecksum = CalcChecksum(Header, Leng, Adr, "00", ReceiveCommandValue);
                        }
                        else
                        {
                            var Header = TargetItem.Substring(0, 2);
                            var Leng = TargetItem.Substring(2, 2);
                            var Adr = TargetItem.Substring(4, 4);
                            // Data runs from position 10 up to the checksum; for a 20-character
                            // frame that is Substring(10, 8).
                            var Data = TargetItem.Substring(10, CorrectLength - 2 - 10);
                            NewChecksum = CalcChecksum(Header, Leng, Adr, ReceiveCommandValue, Data);
                        }

                        //比較
                        if (OldChecksum.Equals(NewChecksum))
                        {
                            //判斷指令"是否回應編號0X91"並且"發出命令編號為0X03清除全部數據紀錄"或是"回應編號與發出編號相符合"
                            var SendCommandValue = Convert.ToInt32(SendCommandText.Substring(8, 2), 16);

                            // Both codes come from positions 8-9: the sent one from the command
                            // text, this one from the frame.
                            var ReceiveCommand = Convert.ToInt32(TargetItem.Substring(8, 2), 16);

                            // A checksum-valid 91 frame is removed and the loop moves on to the
                            // next frame.
                            if (ReceiveCommand == 0X91)
                            {
                                // 如果回應指令在判斷流程時丟棄,確定不影響後續流程
                                StringBuilder.Remove(0, CorrectLength);
                                continue;
                            }
                            // 如果回應指令與指傳送指令相同(正確回應)
                            else if (ReceiveCommand == 0X81)
                            {
                                // 如果指傳送指令相同(正確回應)
                                switch (SendCommandValue)
                                {
                                    // For sent codes 03, 06 and 0x0A the 81 frame is the answer.
                                    // The sent code is inserted at position 8, so ResloveData
                                    // reads it as the command and 81 as the data. Example:
                                    // HHLLAAAA81CC becomes HHLLAAAA0381CC, the data is 81, and
                                    // ClearHistory yields true.
                                    case (int)ReceiveCommandType.ClearHistory:
                                    case (int)ReceiveCommandType.SetUserData:
                                    case 0X0A:
                                        {
                                            // 如果回應指令在判斷流程時丟棄,確定不影響後續流程
                                            StringBuilder.Remove(0, CorrectLength);

                                            // 在回應資料中補上傳送指令編號
                                            var Response_2 = new StringBuilder(TargetItem);
                                            Response_2.Insert(8, SendCommandValue.ToString("X2"));
                                            // ResloveData completes the source with TrySetResult;
                                            // later calls, including the null from the catch
                                            // below, leave the first result in place.
                                            ResloveData(Response_2.ToString(), ByTaskCompletionSource);
                                            // This break leaves only the switch; the while loop
                                            // goes on with any frames that remain.
                                            break;
                                        }

                                    default:
                                        {
                                            // For any other sent code an 81 frame empties the
                                            // copy, which ends the loop without setting a result.
                                            StringBuilder.Clear();
                                            break;
                                        }
                                }
                            }
                            //回應指令與指傳送指令相同(正確回應)
                            else if (SendCommandValue == ReceiveCommand)
                            {
                                //如果回應指令在判斷流程時丟棄,確定不影響後續流程
                                StringBuilder.Remove(0, CorrectLength);
                                // A frame echoing the sent code carries that command's own data.
                                ResloveData(TargetItem, ByTaskCompletionSource);
                            }
                            else
                            {
                                // A valid frame with any other code stops the loop, and the frames
                                // after it are left unread.
                                break;
                            }
                        }
                        // 如果checksum比較失敗,跳脫循環
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                // A reply that cannot be read ends the command with no result.
                ByTaskCompletionSource.TrySetResult(null);
            }
        }

        /// <summary>
        /// Maps the code at positions 8-9 to ReceiveCommandType and turns the data between position
        /// 10 and the checksum into the result that completes the pending command.
        /// </summary>
        private void ResloveData(String ByReceiveMessage, TaskCompletionSource<Object> ByTaskCompletionSource)
        {
            // 回應編號
            var ReceiveCommandValue = Convert.ToInt32(ByReceiveMessage.Substring(8, 2), 16);

            // 回應資料
            var ReceiveData = ByReceiveMessage.Substring(10, ByReceiveMessage.Length - 2 - 10);

            // 每個指令的返回列舉
            var ReceiveCommandType = (ReceiveCommandType)ReceiveCommandValue;
            switch (ReceiveCommandType)
            {
                //判斷指令"是否為接收血壓紀錄OR連線命令"
                case ReceiveCommandType.ReadHistory:
                    {
                        // Exceptions from Generate reach the catch in ResloveResponse, which
                        // completes the command with null.
                        var Result = MicrolifeBloodPressureMeterDataRecord.Generate(ReceiveData);
                        ByTaskCompletionSource.TrySetResult(Result);
                        break;
                    }
                //否則
                //清除記錄、關閉電源和讀取密碼和日期並設定密碼和日期
                case ReceiveCommandType.ClearHistory:
                case ReceiveCommandType.SetUserData:
                    {
                        // Only data that is exactly 81 counts as success; ResloveResponse supplies
                        // it for acknowledged 03 and 06 commands.
                        var Result = ReceiveData.Equals("81");
                        ByTaskCompletionSource.TrySetResult(Result);
                        break;
                    }
                case ReceiveCommandType.Disconnect:
                    {
                        // Any valid frame with code 04 counts as success, whatever data it
                        // carries.
                        ByTaskCompletionSource.TrySetResult(true);
                        break;
                    }
                //讀取用戶、版本資訊
                case ReceiveCommandType.ReadUserIdAndVersionData:
                    {
                        // The first 26 characters hold 2 for the user id, 22 for the identity (11
                        // ASCII characters as hex) and 2 for the age; the rest is version data.
                        var Slice0 = ReceiveData.Substring(0, 26);

                        //用戶相關識別碼
                        var UserId = Slice0.Substring(0, 2);

                        //用戶身份證
                        var UserIdentity = Slice0.Substring(2, 22);

                        //用戶年齡
                        var UserAge = Slice0.Substring(24);

                        // The user id is parsed as decimal digits and the age as hex, so an age
                        // field of 1E gives 30.
                        var User = new User(Convert.ToInt32(UserId), ToAsciiStringFromHex(UserIdentity), Convert.ToInt32(UserAge, 16));

                        // 版本資訊
                        var Slice1 = ReceiveData.Substring(26);
                        var Version = VersionData.Generate(Slice1);

                        var Result = Tuple.Create(User, Version);
                        ByTaskCompletionSource.TrySetResult(Result);
                        break;
                    }

                default:
                    {
                        // Unknown command codes throw, and the catch in ResloveResponse ends the
                        // command with no result.
                        throw new NotSupportedException();
                    }
            }
        }
    }
}
