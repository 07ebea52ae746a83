/*
 * Shows and edits one visit by loading it through the visit service into labels, a remarks field
 * and two to-do checkbox lists, then saving each to-do tick, new to-do and remarks edit as it
 * happens. Setting BeginVisitDate triggers the load on the main thread. The loaded data decides
 * IsVisitEnd, fills ScheduleRowId and can fill VisitRowId. Every request reuses the one shared
 * VisitRequestViewModel, so it must be assigned before any load or save. ParentPage must also be
 * set, because every call goes through its authorization check and error display.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaTix.Net;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitDetailView : MemberDetailView
    {
        public VisitDetailPage ParentPage { get; set; }
        public string VisitRowId { get; set; }
        public string Mode { get; set; }
        /// <summary>
        /// Set only from loaded visit data; it stays null until Initialize has completed
        /// successfully.
        /// </summary>
        public string ScheduleRowId { get; private set; }
        public MemberReponseViewModel MemberReponseViewModel;
        private VisitDetailViewModel _VisitDetailViewModel { get; set; }
        /// <summary>
        /// False both before any data has loaded and when the loaded visit has no end time.
        /// </summary>
        public bool IsVisitEnd
        {
            get
            {
                if (_VisitDetailViewModel != null)
                {
                    if (_VisitDetailViewModel.EndDatetime.HasValue)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Any change to this property reloads the whole view through Initialize, so assigning it
        /// is what starts the first data fetch.
        /// </summary>
        public static readonly BindableProperty BeginDateProperty = BindableProperty.Create("BeginVisitDate",
       typeof(DateTime), typeof(VisitDetailView), null, propertyChanged: (sender, oldValue, newValue) =>
       {
           var View = sender as VisitDetailView;
           View.Initialize();
       });

        public DateTime BeginVisitDate
        {
            get { return (DateTime)this.GetValue(BeginDateProperty); }
            set { this.SetValue(BeginDateProperty, value); }
        }

        /// <summary>
        /// Joins the picked date with the picked time and returns the result only when it lies in
        /// the future. For example, today's date with a time one hour before now gives null, and so
        /// does leaving the date at its default.
        /// </summary>
        public DateTime? NextVisitDate
        {
            get
            {
                if(NextDate.Date != default(DateTime))
                {
                    var Time = NextTime.Time;
                    var Temp = NextDate.Date + NextTime.Time;
                    if (Temp > DateTime.Now)
                    {
                        return Temp;
                    }
                }
                return null;
            }
        }

        public bool IsFinish { get { return Finish.Checked; } }

        public string VisitRemarksText { get { return VisitRemarks.Text; } }

        public VisitRequestViewModel VisitRequestViewModel;

        public VisitDetailView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fetch and all control updates run inside a main-thread callback, so this method
        /// returns before the data arrives. Callers cannot rely on the fields being filled once it
        /// returns.
        /// </summary>
        public void Initialize()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    var Response = await Services.VisitServices.GetVisitData(VisitRequestViewModel);
                    // When the authorization check fails, the view keeps its previous contents and
                    // the view model is not replaced.
                    if (!await ParentPage.CheckAuthorization(Response, true))
                    {
                        return;
                    }
                    var Data = Response.Data;
                    _VisitDetailViewModel = Data;
                    if (Data != null)
                    {
                        if (Data.BeginDatetime.HasValue)
                        {
                            VisitDateLabel.Text = Data.BeginDatetime.Value.ToString("yyyy/MM/dd");
                        }
                        BeginTimeLabel.Text = Data.VisitBeginTime;
                        EndLabelTime.Text = Data.VisitEndTime;
                        ScheduleRowId = Data.ScheduleRowId;
                        // A row id supplied by the caller wins. The loaded one only fills the gap,
                        // so later saves target the visit the caller asked for.
                        if(string.IsNullOrEmpty(VisitRowId))
                        {
                            VisitRowId = Data.RowId;
                        }
                        VisitRemarks.Text = Data.Remarks;
                        // The previous visit's to-dos are built only while the container is empty,
                        // so reloading after a date change does not append duplicate checkboxes or
                        // attach a second handler to them.
                        if (Data.LastVisitToDoViewModeles != null && LastToDoList.Children.Count == 0)
                        {
                            foreach (VisitToDoViewModel ToDo in Data.LastVisitToDoViewModeles)
                            {
                                CheckBoxView View = new CheckBoxView();
                                View.Text = ToDo.Content;
                                View.ItemValue = ToDo.RowId;
                                if (ToDo.Status == ToDoStatus.Finish)
                                {
                                    View.Checked = true;
                                }
                                View.CheckedChanged += ToDoCheckBoxView_CheckedChanged;
                                LastToDoList.Children.Add(View);
                            }
                        }
                        if (Data.VisitToDoViewModeles != null)
                        {
                            // Unlike the previous visit's list, the current list is cleared and
                            // rebuilt on every load, so it always mirrors the server.
                            VisitToDoList.Clear();
                            foreach (VisitToDoViewModel ToDo in Data.VisitToDoViewModeles)
                            {
                                CheckBoxView View = new CheckBoxView();
                                View.Text = ToDo.Content;
                                View.ItemValue = ToDo.RowId;
                                if (ToDo.Status == ToDoStatus.Finish)
                                {
                                    View.Checked = true;
                                }
                                VisitToDoList.setCheckboxView(View);
                            }
                        }

                        // Editing is hidden once the visit is finished, and also in any mode other
                        // than "Org" or "Visit". For example, an unfinished visit opened in
                        // another mode is still read-only.
                        if(Data.VisitStatus == VisitScheduleStatus.Finish || (Mode != "Org" && Mode != "Visit"))
                        {
                            FinialStatus.IsVisible = false;
                            VisitToDoList.SetAddButtonVisable(false);
                            ParentPage.SetButtonVisable(false);
                        }
                        else
                        {
                            FinialStatus.IsVisible = true;
                            VisitToDoList.SetAddButtonVisable(true);
                            ParentPage.SetButtonVisable(true);
                        }

                    }
                }
                catch (Exception exception)
                {
                    Logs.LogOfExceptionAsync(exception, false);
                    await ParentPage.ShowErrorMessage(exception);

                }
                return;
            });
        }

        /// <summary>
        /// Persists a tick change on one of the previous visit's to-dos, identified by the row id
        /// stored in the checkbox's ItemValue.
        /// </summary>
        private async void ToDoCheckBoxView_CheckedChanged(object sender, EventArgs e)
        {
            var Data = sender as CheckBoxView;
            if (Data != null)
            {
                try
                {
                    VisitRequestViewModel.RowId = VisitRowId;
                    VisitRequestViewModel.ToDoRowId = Data.ItemValue.ToString();
                    VisitRequestViewModel.ToDoCheck = Data.Checked;
                    var Result = await Services.VisitServices.SaveToDoData(VisitRequestViewModel);
                    if (!await ParentPage.CheckAuthorization(Result, true))
                    {
                        return;
                    }
                }
                catch (Exception exception)
                {
                    Logs.LogOfExceptionAsync(exception, false);
                    await ParentPage.ShowErrorMessage(exception);
                }
            }
        }

        private async void VisitToDoList_CheckBoxAdded(object sender, EventArgs e)
        {
            var Data = sender as CheckBoxView;
            if (Data != null)
            {
                VisitRequestViewModel.RowId = VisitRowId;
                VisitRequestViewModel.ToDoRowId = null;
                VisitRequestViewModel.ToDoContent = Data.Text;
                VisitRequestViewModel.ToDoCheck = false;
                try
                {
                    var Result = await Services.VisitServices.SaveToDoData(VisitRequestViewModel);
                    if (!await ParentPage.CheckAuthorization(Result, true))
                    {
                        return;
                    }
                    if (Result.Code == DataResponseStatus.Default.Success.Code)
                    {
                        // The returned data is stored as the checkbox's ItemValue. A later tick
                        // change reads ItemValue as the to-do row id, so this step has to succeed
                        // before that change can be saved.
                        Data.ItemValue = Result.Data;
                    }
                    else
                    {
                        // When the save returns a non-success code, the checkbox stays in the list
                        // without an ItemValue and the user sees a failure message.
                        await ParentPage.ShowMessage("新增資料失敗");
                    }
                }
                catch (Exception exception)
                {
                    Logs.LogOfExceptionAsync(exception, false);
                    await ParentPage.ShowErrorMessage(exception);
                }

            }
        }

        /// <summary>
        /// Saves a tick change on the current visit's to-dos. Nothing is sent while VisitRowId is
        /// still empty, for example when the view has not yet loaded.
        /// </summary>
        private async void VisitToDoList_CheckBoxChanged(object sender, EventArgs e)
        {
            var Data = sender as CheckBoxView;
            if (Data != null && !string.IsNullOrEmpty(VisitRowId))
            {
                try
                {
                    VisitRequestViewModel.RowId = VisitRowId;
                    VisitRequestViewModel.ToDoRowId = Data.ItemValue.ToString();
                    VisitRequestViewModel.ToDoCheck = Data.Checked;
                    var Result = await Services.VisitServices.SaveToDoData(VisitRequestViewModel);
                    if (!await ParentPage.CheckAuthorization(Result, true))
                    {
                        return;
                    }
                    // Here a non-success code only shows the failure message. The checkbox keeps
                    // its new state even though the server rejected it.
                    if (Result.Code != DataResponseStatus.Default.Success.Code)
                    {
                        await ParentPage.ShowMessage("新增資料失敗");
                    }
                }
                catch (Exception exception)
                {
                    Logs.LogOfExceptionAsync(exception, false);
                    await ParentPage.ShowErrorMessage(exception);
                }
            }
        }

        /// <summary>
        /// The action sheet offers two choices. Cancelling, or any other result, does nothing. The
        /// history choice needs MemberReponseViewModel to be set.
        /// </summary>
        private async void MemberDetailView_EvaluationButtonClicked(object sender, EventArgs e)
        {
            var Result = await ParentPage.DisplayActionSheet("首次評估", "取消", null, "修改最新評估", "查看歷史資料");
            if (Result == "修改最新評估")
            {
                await ParentPage.Navigation.PushAsync(new EvaluationDetailPage(VisitRowId, false));
            }
            if (Result == "查看歷史資料")
            {
                await ParentPage.Navigation.PushAsync(new EvaluationListPage(MemberReponseViewModel.RowId, VisitRowId));
            }
        }

        /// <summary>
        /// Saves the remarks text through the visit-level save rather than the to-do save, and it
        /// runs each time the remarks field reports completion.
        /// </summary>
        private async void VisitRemarks_Completed(object sender, EventArgs e)
        {
            try
            {
                VisitRequestViewModel.RowId = VisitRowId;
                VisitRequestViewModel.Remarks = VisitRemarks.Text;
                var Result = await Services.VisitServices.SaveVisitData(VisitRequestViewModel);
                if (!await ParentPage.CheckAuthorization(Result, true))
                {
                    return;
                }
            }
            catch (Exception exception)
            {
                Logs.LogOfExceptionAsync(exception, false);
                await ParentPage.ShowErrorMessage(exception);
            }

        }
    }
}
