/*
 * Holds one scale ratio for each size qualifier, from Micro at 0.5 through Normal at 1 up to Huge
 * at 2.0, and hands them out through GetRatio. The constructor fills every ratio with its default
 * before a derived class can read any of them. A derived class may then replace any single ratio
 * through the matching protected property. Because the ratios are instance fields, a change made
 * in one instance does not affect another. The class is abstract, so the ratios are reached only
 * from a subclass.
 */
using System.ComponentModel.Design;
using System.Resources;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using DralaTix;

namespace DralaTix
{
    /// <summary>
    /// 作者已經內建一些標準比率的尺寸供使用者參考，亦提供擴充比率設定的屬性，供使用者自行定義其他比率的尺寸。
    /// </summary>
    public abstract class DimensionProvider
    {

        /// <summary>
        /// Runs before any derived constructor body, so a subclass always starts from the default
        /// ratios and can replace them afterwards.
        /// </summary>
        public DimensionProvider()
        {
            this.Initialize();
        }

        /// <summary>
        /// Sets the defaults in ascending order of size, so each qualifier scales the normal size
        /// by its factor. For example, Large gives 1.2 times the normal size and Tiny gives 0.65
        /// times.
        /// </summary>
        private void Initialize()
        {
            this._MicroRatio = 0.5;
            this._TinyRatio = 0.65;
            this._MiniRatio = 0.8;
            this._SmallRatio = 0.9;
            this._NormalRatio = 1;
            this._MediumRatio = 1.1;
            this._LargeRatio = 1.2;
            this._XLargeRatio = 1.35;
            this._XxLargeRatio = 1.5;
            this._XxxLargeRatio = 1.75;
            this._HugeRatio = 2.0;
        }

        /// <summary>
        /// Each field holds the current factor for one qualifier. GetRatio and the protected
        /// property of the same name are the only readers and writers shown.
        /// </summary>
        private double _MicroRatio;
        private double _TinyRatio;
        private double _MiniRatio;
        private double _SmallRatio;
        private double _NormalRatio;
        private double _MediumRatio;
        private double _LargeRatio;
        private double _XLargeRatio;
        private double _XxLargeRatio;
        private double _XxxLargeRatio;
        private double _HugeRatio;

        /// <summary>
        /// Maps a qualifier to its current ratio and reads the field on every call, so a value
        /// changed through a protected setter is returned at once. A qualifier value with no case,
        /// such as an integer cast to SizeQualifier, falls to the default branch and gets the
        /// Normal ratio, which is 1 unless replaced.
        /// </summary>
        protected double GetRatio(SizeQualifier BySizeQualifier)
        {
            switch (BySizeQualifier)
            {
                case SizeQualifier.Micro:
                    return this._MicroRatio;
                case SizeQualifier.Tiny:
                    return this._TinyRatio;
                case SizeQualifier.Mini:
                    return this._MiniRatio;
                case SizeQualifier.Small:
                    return this._SmallRatio;
                case SizeQualifier.Normal:
                    return this._NormalRatio;
                case SizeQualifier.Medium:
                    return this._MediumRatio;
                case SizeQualifier.Large:
                    return this._LargeRatio;
                case SizeQualifier.XLarge:
                    return this._XLargeRatio;
                case SizeQualifier.XxLarge:
                    return this._XxLargeRatio;
                case SizeQualifier.XxxLarge:
                    return this._XxxLargeRatio;
                case SizeQualifier.Huge:
                    return this._HugeRatio;
                default:
                    return this._NormalRatio;
            }
        }

        /// <summary>
        /// Setting this, or any of the ratio properties below, changes what GetRatio returns for
        /// that qualifier from then on, for this instance only.
        /// </summary>
        protected double MicroRatio
        {
            get
            {
                return this._MicroRatio;
            }
            set
            {
                this._MicroRatio = value;
            }
        }

        protected double TinyRatio
        {
            get
            {
                return this._TinyRatio;
            }
            set
            {
                this._TinyRatio = value;
            }
        }

        protected double MiniRatio
        {
            get
            {
                return this._MiniRatio;
            }
            set
            {
                this._MiniRatio = value;
            }
        }

        protected double SmallRatio
        {
            get
            {
                return this._SmallRatio;
            }
            set
            {
                this._SmallRatio = value;
            }
        }

        /// <summary>
        /// NormalRatio can be changed like the others, but it is the factor GetRatio also returns
        /// for unlisted qualifiers, so changing it changes that fallback too.
        /// </summary>
        protected double NormalRatio
        {
            get
            {
                return this._NormalRatio;
            }
            set
            {
                this._NormalRatio = value;
            }
        }

        protected double MediumRatio
        {
            get
            {
                return this._MediumRatio;
            }
            set
            {
                this._MediumRatio = value;
            }
        }

        protected double LargeRatio
        {
            get
            {
                return this._LargeRatio;
            }
            set
            {
                this._LargeRatio = value;
            }
        }

        protected double XLargeRatio
        {
            get
            {
                return this._XLargeRatio;
            }
            set
            {
                this._XLargeRatio = value;
            }
        }

        protected double XxLargeRatio
        {
            get
            {
                return this._XxLargeRatio;
            }
            set
            {
                this._XxLargeRatio = value;
            }
        }

        protected double XxxLargeRatio
        {
            get
            {
                return this._XxxLargeRatio;
            }
            set
            {
                this._XxxLargeRatio = value;
            }
        }

        protected double HugeRatio
        {
            get
            {
                return this._HugeRatio;
            }
            set
            {
                this._HugeRatio = value;
            }
        }

    }
}
