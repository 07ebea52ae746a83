/*
 * Returns diet categories and subcategories as two flat lists; each subcategory names its parent
 * through its own CategoryRowId.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    public class DietCategoryListResponseViewModel : ViewModelBase
    {
        [DataMember]
        public List<DietCategoryResponseViewModel> CategoryList { get; set; }
        [DataMember]
        public List<DietSubCategoryResponseViewModel> SubCategoryList { get; set; }
    }
}
