/*
 * Loads the current user's main-board blocks, filters them against the user's care-apply status,
 * and binds the kept blocks to a list view. RefreshData shows a loading indicator and, on iOS,
 * uploads pedometer data once. It then gathers country and last known location and fetches the
 * board from MainBoardServices. Once the new collection is bound, OnCollectionChanged watches it
 * for Add actions. Each Add makes SaveReorder renumber copies of the blocks by position, save
 * them, and queue another refresh. The _SortChanging flag stops a second save from starting while
 * one is running.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainBoardTabContentView : TabContentView
    {
        #region Public Constructors

        public MainBoardTabContentView(HomePage ByPage) : base(ByPage)
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
            {
                // RowHeight is reset to -1 on iOS only; other platforms keep whatever RowHeight
                // component initialization set.
                ListView_MainBoard.RowHeight = -1;
            }
        }

        #endregion Public Constructors

        #region Public Methods

        public override async Task RefreshData()
        {
            // The matching hide is in the finally block, so the indicator is removed on every
            // path, including the early returns and exceptions.
            await HomePage.SetLoadingVisibleAsync(true);

            // Unbinding first means that if a later step returns early or throws, the view shows
            // an empty list rather than the previous board.
            ListView_MainBoard.ItemsSource = null;

            try
            {
                var user = App.CurrentUser;

                if (Device.RuntimePlatform == Device.iOS)
                {
                    var key = "iOSUploadPedometerData";

                    // The flag is set only after the upload task completes, so a throwing or
                    // faulted upload leaves it unset and the next refresh tries again.
                    if (TempPropertyManager.Get<bool>(key) == false)
                    {
                        TaskCompletionSource<bool> taskC = new TaskCompletionSource<bool>();
                        // Upload receives the completion source, and the await below holds the
                        // refresh until Upload completes it.
                        Pedometers.Upload(taskC);

                        await taskC.Task;

                        TempPropertyManager.Set(key, true);
                    }
                }

                string Country = null;
                Xamarin.Essentials.Location Location = null;

                // Both lookups share one try, so if the country succeeds but the location fails,
                // both are reset to null and the service gets neither.
                try
                {
                    Country = await LocationManager.GetCountry();
                    Location = await LocationManager.GetLastKnownLocationAsync();
                }
                catch
                {
                    Country = null;
                    Location = null;
                }

                var result = await MainBoardServices.GetData(Location, Country);

                // A false authorization result ends the refresh with the list left unbound.
                if (!await HomePage.CheckAuthorization(result, true))
                {
                    return;
                }

                // A null result also leaves the board empty; the finally block still hides the
                // loading indicator.
                if (result == null)
                {
                    return;
                }

                if (!await HomePage.CheckAuthorization(result, true))
                {
                    return;
                }

                var data = result.Data;

                // Each row carries the whole response, its block and the page together.
                var list = new ObservableCollection<Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage>>();

                foreach (MainBoardBlockViewModel blockViewModel in data.MainBoardBlocks)
                {
                    // Blocks with a null or empty Type, or whose Enabled is not true, are never
                    // shown, whatever their validation type.
                    if (string.IsNullOrEmpty(blockViewModel.Type) == false && blockViewModel.Enabled == true)
                    {
                        // Inside this switch, continue drops the block by moving to the next
                        // foreach item, while break leaves the switch and lets the block be added
                        // below.
                        switch (blockViewModel.ValidationType)
                        {
                            case MainBoardBlockValidationType.None:
                            default:
                                {
                                    // 不論狀態是否需要呼救都顯示，例如：Template.km
                                }
                                break;

                            // The block is kept for None, BeDeleteCareMember and SetupCompleted,
                            // and dropped for the seven other listed statuses. A status matching
                            // no case falls out of the switch and is kept.
                            case MainBoardBlockValidationType.CareMemberStatus:
                                {
                                    switch (data.ApplyCareMemberStatus)
                                    {
                                        case MemberCareApplyStatus.None:
                                            {
                                                // 謢專狀態：無申請
                                                // 可以呼叫
                                            }
                                            break;

                                        case MemberCareApplyStatus.FireCall:
                                            {
                                                // 謢專狀態：呼叫火警
                                                // 不該呼叫
                                            }
                                            continue;

                                        case MemberCareApplyStatus.Ambulance:
                                            {
                                                // 謢專狀態：叫救護車
                                                // 不該呼叫
                                            }
                                            continue;

                                        case MemberCareApplyStatus.Police:
                                            {
                                                // 謢專狀態：呼叫警察
                                                // 不該呼叫
                                            }
                                            continue;

                                        case MemberCareApplyStatus.Refuse:
                                            {
                                                // 謢專狀態：拒絕申請
                                                // 不該呼叫
                                            }
                                            continue;

                                        case MemberCareApplyStatus.Cancel:
                                            {
                                                // 謢專狀態：取消申請
                                                // 不該呼叫
                                            }
                                            continue;

                                        case MemberCareApplyStatus.BeUpgraded:
                                            {
                                                // 謢專狀態：等級被系統升級
                                                // 不該呼叫
                                            }
                                            continue;

                                        case MemberCareApplyStatus.BeReduceToLevelNone:
                                            {
                                                // 謢專狀態：等級被系統降級
                                                // 不該呼叫
                                            }
                                            continue;

                                        case MemberCareApplyStatus.BeDeleteCareMember:
                                            {
                                                // 謢專狀態：謢專人刪除高齡者
                                                // 可以呼叫
                                            }
                                            break;

                                        case MemberCareApplyStatus.SetupCompleted:
                                            {
                                                // 謢專狀態：設置開通
                                                // 可以呼叫
                                            }
                                            break;
                                    }
                                }
                                break;

                            // This case is the reverse of the one above: only FireCall, Police,
                            // Refuse, BeUpgraded and BeReduceToLevelNone keep the block. A null
                            // status and every other status, including None, drop it.
                            case MainBoardBlockValidationType.CareMemberStatusIsTemplateMember:
                                {
                                    if (data.ApplyCareMemberStatus == null)
                                    {
                                        // 狀態為無法取得等級
                                        //  則在不知道的情況下，不應該呼叫
                                        continue;
                                    }

                                    switch (data.ApplyCareMemberStatus)
                                    {
                                        case MemberCareApplyStatus.FireCall:
                                        case MemberCareApplyStatus.Police:
                                        case MemberCareApplyStatus.Refuse:
                                        case MemberCareApplyStatus.BeUpgraded:
                                        case MemberCareApplyStatus.BeReduceToLevelNone:
                                            {
                                                // 謢專狀態：呼叫火警，呼叫警察，拒絕申請，等級被系統升級，等級被系統降級
                                                // 可以呼叫
                                            }
                                            break;

                                        default:
                                            {
                                                // 狀態：CareApply的其他狀態
                                                // 不應該呼叫
                                                continue;
                                            }
                                    }
                                }
                                break;
                        }

                        var item = Tuple.Create(data, blockViewModel, HomePage);

                        list.Add(item);
                    }
                }

                // The handler is attached only after all rows are added and bound, so building the
                // list does not trigger a save. Every refresh creates a fresh collection with its
                // own subscription.
                ListView_MainBoard.ItemsSource = list;

                list.CollectionChanged += OnCollectionChanged;

                // Clears the flag so the next Add on this new collection can save again.
                _SortChanging = false;
            }
            catch (Exception ex)
            {
                // The log call is not awaited, and the error is then shown to the user.
                Logs.LogOfExceptionAsync(ex, false);
                await HomePage.ShowErrorMessage(ex);
            }
            finally
            {
                await HomePage.SetLoadingVisibleAsync(false);
            }
        }

        /// <summary>
        /// True while SaveReorder is running; OnCollectionChanged checks it to ignore further Adds.
        /// </summary>
        private bool _SortChanging = false;

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add actions trigger a save; Remove, Move, Replace and Reset are ignored.
            if (_SortChanging == false)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    var list = sender as ObservableCollection<Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage>>;
                    SaveReorder(list);
                }
            }
        }

        /// <summary>
        /// As an async void method it is not awaited by the handler, so every exception has to be
        /// caught here.
        /// </summary>
        private async void SaveReorder(ObservableCollection<Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage>> ByCollection)
        {
            // Set before the first await, so Adds raised during the save are ignored.
            _SortChanging = true;

            try
            {
                var list = new System.Collections.Generic.List<MainBoardBlockViewModel>();

                for (int i = 0; i < ByCollection.Count; i++)
                {
                    // The Sort is written to a new object filled from Item2, not to the bound
                    // block itself.
                    MainBoardBlockViewModel item = new MainBoardBlockViewModel();
                    Commons.CopyFromObject(ByCollection[i].Item2, item);
                    // Sort is the one-based position. For example, three rows at indices 0, 1 and
                    // 2 are saved with Sort 1.0, 2.0 and 3.0.
                    item.Sort = ((double)i + 1);

                    list.Add(item);
                }

                // The whole renumbered list is sent, not just the moved block.
                await MainBoardServices.SaveReorder(list);

                // The reload is queued on the main thread because it rebinds the list view. It is
                // not awaited, so its errors go through RefreshData's own catch.
                Device.BeginInvokeOnMainThread(async () => await RefreshData());
            }
            catch (Exception ex)
            {
                // A failed save is only logged: no message is shown and no refresh is queued.
                Logs.LogOfExceptionAsync(ex, false);
            }
            finally
            {
                // Resetting in finally means a failed save does not leave Adds ignored for good.
                _SortChanging = false;
            }
        }

        #endregion Public Methods
    }
}
