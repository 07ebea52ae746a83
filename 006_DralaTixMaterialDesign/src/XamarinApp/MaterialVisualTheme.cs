/*
 * Holds the app's chosen color theme and typography style together as two settable properties.
 */
using System;
using DralaTix.MaterialDesign.Typography;

namespace DralaTix.MaterialDesign.XamarinApp
{
    public class MaterialVisualTheme
    {
        private MaterialColorTheme _MaterialColorTheme;
        public MaterialColorTheme ColorTheme
        {
            get
            {
                return _MaterialColorTheme;
            }
            set
            {
                // Object.Equals compares the old value with the new one, and the field is replaced
                // only when they differ; nothing else happens either way.
                if (!Object.Equals(_MaterialColorTheme, value))
                {
                    _MaterialColorTheme = value;
                }
            }
        }

        private MaterialTypography _MaterialTypography;

        public MaterialTypography TypographyTheme
        {
            get
            {
                return _MaterialTypography;
            }
            set
            {
                // Because MaterialTypography is a struct, both values are boxed and compared field
                // by field, and the value that is stored is a copy.
                if (!Object.Equals(_MaterialTypography, value))
                {
                    _MaterialTypography = value;
                }
            }
        }
    }
}
