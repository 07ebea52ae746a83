// Part of the stand-in web API (see StewardServer.cs): the routes of the diet records: the food
// categories and foods ("DietCategories", "DietFoods" of the data file), a meal recorded by foods
// and portions or by photo, got, changed and deleted ("DietRecords", naming the member by
// AccountRowId), and a day's, today's and a period's calories against the account's CalorieGoal.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class DietRoutes
    {
        private const string Categories = "DietCategories";
        private const string Foods = "DietFoods";
        private const string Records = "DietRecords";

        /// <summary>
        /// The food categories.
        /// </summary>
        [ApiRoute("api/Diet/CategoryList")]
        public static Reply CategoryList(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find(Categories));
        }

        /// <summary>
        /// The foods of a category (Data: its RowId), with the category's name.
        /// </summary>
        [ApiRoute("api/Diet/FoodList")]
        public static Reply FoodList(Call ByCall)
        {
            string CategoryRowId = ByCall.DataAs<string>();
            return Reply.Ok(ByCall.Store.Find(Foods, x => (string)x["CategoryRowId"] == CategoryRowId).Select(x => WithCategory(ByCall.Store, x)).ToList());
        }

        /// <summary>
        /// One food (Data: its RowId).
        /// </summary>
        [ApiRoute("api/Diet/GetFood")]
        public static Reply GetFood(Call ByCall)
        {
            return FoodReply(ByCall, ByCall.DataAs<string>());
        }

        /// <summary>
        /// A food's weight and calories (DietDescRequestViewModel: the food's RowId).
        /// </summary>
        [ApiRoute("api/Diet/Description")]
        public static Reply Description(Call ByCall)
        {
            return FoodReply(ByCall, ByCall.DataAs<DietDescRequestViewModel>()?.RowId);
        }

        /// <summary>
        /// Records a meal (DietAddRequestViewModel): one record a food, its calories the food's unit
        /// calories times the portions; or, with a photo, one record of the calories given.
        /// </summary>
        [ApiRoute("api/Diet/AddDiet")]
        public static Reply AddDiet(Call ByCall)
        {
            var Request = ByCall.DataAs<DietAddRequestViewModel>();
            if (Request == null)
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "沒有飲食資料");
            }
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            var Added = new List<JObject>();
            if (Request.Photo != null && Request.Photo.Length > 0)
            {
                Added.Add(NewRecord(Owner, Request, null, 0, (int)(Request.Calories ?? 0)));
            }
            // A photo's meal carries one empty portion: no food.
            foreach (var Portion in (Request.Amount ?? new List<Tuple<string, int>>()).Where(x => !string.IsNullOrEmpty(x.Item1)))
            {
                var Food = ByCall.Store.Find(Foods, x => (string)x["RowId"] == Portion.Item1).FirstOrDefault();
                if (Food == null)
                {
                    return Reply.Fail(HttpStatusCode.BadRequest, "找不到飲食的資料");
                }
                Added.Add(NewRecord(Owner, Request, Portion.Item1, Portion.Item2, (int)Food["UnitCalorie"] * Portion.Item2));
            }
            if (Added.Count == 0)
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "至少需新增一項飲食項目");
            }
            foreach (var Record in Added)
            {
                ByCall.Store.Add(Records, Record);
            }
            return Reply.Ok((string)Added[0]["RowId"]);
        }

        /// <summary>
        /// One meal record of the caller (Data: its RowId).
        /// </summary>
        [ApiRoute("api/Diet/GetDiet")]
        public static Reply GetDiet(Call ByCall)
        {
            string RowId = ByCall.DataAs<string>();
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            var Record = ByCall.Store.Find(Records, x => (string)x["RowId"] == RowId && (string)x["AccountRowId"] == Owner).FirstOrDefault();
            return Record == null ? Reply.Fail(HttpStatusCode.NotFound, "查無飲食資料") : Reply.Ok(Record);
        }

        /// <summary>
        /// Changes a meal record of the caller (DietUpdateRequestViewModel): its date and meal, and its
        /// food and portions, or its photo, remarks and calories.
        /// </summary>
        [ApiRoute("api/Diet/UpdateDiet")]
        public static Reply UpdateDiet(Call ByCall)
        {
            var Request = ByCall.DataAs<DietUpdateRequestViewModel>();
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            var Kept = Request == null ? null : ByCall.Store.Find(Records, x => (string)x["RowId"] == Request.RowId && (string)x["AccountRowId"] == Owner).FirstOrDefault();
            if (Kept == null)
            {
                return Reply.Fail(HttpStatusCode.NotFound, "查無飲食資料");
            }
            JObject Changed;
            var Portion = Request.Amount?.FirstOrDefault();
            if (Portion != null && !string.IsNullOrEmpty(Portion.Item1))
            {
                var Food = ByCall.Store.Find(Foods, x => (string)x["RowId"] == Portion.Item1).FirstOrDefault();
                if (Food == null)
                {
                    return Reply.Fail(HttpStatusCode.BadRequest, "找不到飲食的資料");
                }
                Changed = NewRecord(Owner, Request, Portion.Item1, Portion.Item2, (int)Food["UnitCalorie"] * Portion.Item2);
            }
            else
            {
                Changed = NewRecord(Owner, Request, null, 0, (int)(Request.Calories ?? 0));
                if (Request.Photo == null || Request.Photo.Length == 0)
                {
                    Changed["Photo"] = Kept["Photo"];
                    Changed["PhotoData"] = Kept["PhotoData"];
                }
            }
            Changed["RowId"] = Request.RowId;
            ByCall.Store.Remove(Records, x => (string)x["RowId"] == Request.RowId);
            ByCall.Store.Add(Records, Changed);
            return Reply.Ok(Request.RowId);
        }

        [ApiRoute("api/Diet/DeleteDiet")]
        public static Reply DeleteDiet(Call ByCall)
        {
            string RowId = ByCall.DataAs<string>();
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            return ByCall.Store.Remove(Records, x => (string)x["RowId"] == RowId && (string)x["AccountRowId"] == Owner) > 0
                ? Reply.Ok("刪除成功") : Reply.Fail(HttpStatusCode.NotFound, "查無飲食資料");
        }

        /// <summary>
        /// The caller's meals of a day (DietDateRequestViewModel) and their calories against the goal.
        /// </summary>
        [ApiRoute("api/Diet/DateData")]
        public static Reply DateData(Call ByCall)
        {
            var Date = (ByCall.DataAs<DietDateRequestViewModel>()?.Date ?? DateTime.Today).Date;
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            var Meals = MealsOf(ByCall.Store, Owner, Date, Date);
            var Result = new DietDateRecordResponseViewModel { CreateDate = Date, MealTimeList = Meals };
            Head(Result, Meals.Sum(x => x.TotalCalorie), (int)MeasureRoutes.GoalOf(ByCall.Store, Owner, "CalorieGoal"));
            return Reply.Ok(Result);
        }

        /// <summary>
        /// A member's meals of a day (DietInstantRequestViewModel: HospitalPatientRowId, empty for the
        /// caller) and their calories against the goal.
        /// </summary>
        [ApiRoute("api/Diet/Instant")]
        public static Reply Instant(Call ByCall)
        {
            var Request = ByCall.DataAs<DietInstantRequestViewModel>() ?? new DietInstantRequestViewModel { QueryDate = DateTime.Today };
            string Owner = MeasureRoutes.OwnerOf(ByCall, Request.HospitalPatientRowId);
            var Meals = MealsOf(ByCall.Store, Owner, Request.QueryDate.Date, Request.QueryDate.Date);
            return Reply.Ok(new DietInstantResponseViewModel { Goal = MeasureRoutes.GoalOf(ByCall.Store, Owner, "CalorieGoal"), Current = Meals.Sum(x => x.TotalCalorie), MealTimeList = Meals });
        }

        /// <summary>
        /// A member's calories against the goal for each day, week (from Sunday) or month of the
        /// period that has meals (RecordTrendRequestViewModel), by date.
        /// </summary>
        [ApiRoute("api/Diet/Trend")]
        public static Reply Trend(Call ByCall)
        {
            var Request = ByCall.DataAs<RecordTrendRequestViewModel>() ?? new RecordTrendRequestViewModel();
            string Owner = MeasureRoutes.OwnerOf(ByCall, Request.HospitalPatientRowId);
            int Goal = (int)MeasureRoutes.GoalOf(ByCall.Store, Owner, "CalorieGoal");
            var Periods = MealsOf(ByCall.Store, Owner, Request.SearchBeginDate.Date, Request.SearchEndDate.Date)
                .GroupBy(x => PeriodOf(x.CreateDate.Date, Request.DateInterval))
                .OrderBy(x => x.Key)
                .Select(x =>
                {
                    var Item = new DietHeadResponseViewModel { CreateDate = x.Key };
                    int Days = x.Select(m => m.CreateDate.Date).Distinct().Count();
                    Head(Item, x.Sum(m => m.TotalCalorie), Goal * Days);
                    return Item;
                }).ToList();
            return Reply.Ok(new DietTrendResponseViewModel { TotalPageCount = 1, DateInterval = Request.DateInterval, TrendList = Periods });
        }

        private static DateTime PeriodOf(DateTime ByDate, DateIntervalType ByInterval)
        {
            switch (ByInterval)
            {
                case DateIntervalType.Week: return ByDate.AddDays(-(int)ByDate.DayOfWeek);
                case DateIntervalType.Month: return new DateTime(ByDate.Year, ByDate.Month, 1);
                default: return ByDate;
            }
        }

        /// <summary>
        /// Total and goal, and the result: within a tenth of the goal is normal; none without a goal.
        /// </summary>
        private static void Head(DietHeadResponseViewModel ByHead, int ByTotal, int ByGoal)
        {
            ByHead.TotalCalorie = ByTotal;
            ByHead.Goal = ByGoal;
            ByHead.Result = ByGoal <= 0 ? CalorieResult.None : ByTotal < ByGoal * 0.9 ? CalorieResult.Low : ByTotal > ByGoal * 1.1 ? CalorieResult.High : CalorieResult.Normal;
        }

        private static List<DietMealTimeResponseViewModel> MealsOf(Store ByStore, string ByOwner, DateTime ByFrom, DateTime ByTo)
        {
            return ByStore.Find(Records, x => (string)x["AccountRowId"] == ByOwner && ((DateTime)x["CreateDate"]).Date >= ByFrom && ((DateTime)x["CreateDate"]).Date <= ByTo)
                .Select(x => x.ToObject<DietMealTimeResponseViewModel>()).OrderBy(x => x.CreateDate).ThenBy(x => x.MealTime)
                .Select(x => { x.Name = (string)ByStore.Find(Foods, y => (string)y["RowId"] == x.SubCategoryRowId).FirstOrDefault()?["Name"]; return x; }).ToList();
        }

        private static JObject NewRecord(string ByOwner, DietAddRequestViewModel ByRequest, string ByFoodRowId, int ByAmount, int ByCalorie)
        {
            string RowId = Guid.NewGuid().ToString("N");
            bool HasPhoto = ByRequest.Photo != null && ByRequest.Photo.Length > 0 && ByFoodRowId == null;
            return new JObject
            {
                ["AccountRowId"] = ByOwner,
                ["RowId"] = RowId,
                ["CreateDate"] = ByRequest.Date,
                ["MealTime"] = (int)ByRequest.MealTime,
                ["SubCategoryRowId"] = ByFoodRowId,
                ["Amount"] = ByAmount,
                ["TotalCalorie"] = ByCalorie,
                ["Remarks"] = ByRequest.Remarks,
                ["Photo"] = HasPhoto ? "Pictures/Diet/" + RowId + ".jpg" : null,
                ["PhotoData"] = HasPhoto ? Convert.ToBase64String(ByRequest.Photo) : null
            };
        }

        private static Reply FoodReply(Call ByCall, string ByRowId)
        {
            var Food = ByCall.Store.Find(Foods, x => (string)x["RowId"] == ByRowId).FirstOrDefault();
            return Food == null ? Reply.Fail(HttpStatusCode.NotFound, "找不到飲食的資料") : Reply.Ok(WithCategory(ByCall.Store, Food));
        }

        private static JObject WithCategory(Store ByStore, JObject ByFood)
        {
            ByFood["CategoryName"] = ByStore.Find(Categories, x => (string)x["RowId"] == (string)ByFood["CategoryRowId"]).Select(x => (string)x["Name"]).FirstOrDefault();
            return ByFood;
        }
    }
}
