/*
 * Turns a health station's category, open days and accepted cards into display text, joining the
 * Description of each flag with "、".
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using System.Text;

namespace NorreDor.HealthStewardApp.ViewModels
{
    public class HealthStationDataViewModel : HealthStationDataResponseViewModel
    {
        public string CategoryText { get { return Category.Description(); } }
        public string OpenDayText
        {
            get
            {
                // OpenDay is split into its HealthStationOpenDay flags by ParseFlagsEnum; a null
                // or empty result leaves the text empty.
                HealthStationOpenDay[] result = this.OpenDay.ParseFlagsEnum<HealthStationOpenDay>();
                string text = string.Empty;
                if (result != null && result.Length > 0)
                {
                    StringBuilder sbCommand = new StringBuilder();
                    foreach (HealthStationOpenDay item in result)
                    {
                        sbCommand.Append(item.Description()).Append("、");
                    }
                    // Drops the trailing separator, e.g. two days A and B build "A、B、" and end as
                    // "A、B".
                    text = sbCommand.ToString().Substring(0, sbCommand.Length - 1);
                }
                return text;
            }
        }

        public string CardsText
        {
            get
            {
                // Cards goes through the same parse, join and trim steps as OpenDayText, using
                // HealthStationUsableCard flags; a null or empty result again gives empty text.
                HealthStationUsableCard[] result = this.Cards.ParseFlagsEnum<HealthStationUsableCard>();
                string text = string.Empty;
                if (result != null && result.Length > 0)
                {
                    StringBuilder sbCommand = new StringBuilder();
                    foreach (HealthStationUsableCard item in result)
                    {
                        sbCommand.Append(item.Description()).Append("、");
                    }
                    text = sbCommand.ToString().Substring(0, sbCommand.Length - 1);
                }
                return text;
            }
        }
    }
}
