/*
 * Turns one stored normal size of any type TSize into a full scale of sizes, one per size
 * qualifier, and keeps a measurement unit with it. Only the normal size is stored; every other
 * size is produced on each read by the abstract ConvertSize, which a subclass implements and which
 * can reach the inherited ratios through the protected GetRatio. GetSize, the protected value
 * properties and the explicit IDimensionQualifier<TSize> members all route to the same properties,
 * so they agree for every qualifier. The inherited constructor sets the default ratios before this
 * constructor stores the normal size and unit.
 */
namespace DralaTix
{
    /// <summary>
    /// 量測維度提供者型別
    /// </summary>
    /// <typeparam name="TSize">量測維度型別</typeparam>
    public abstract class DimensionProvider<TSize> : DimensionProvider, IDimensionQualifier<TSize>
    {
        /// <summary>
        /// 一般量測值
        /// </summary>
        private TSize _Normal;

        /// <summary>
        /// 量測單位
        /// </summary>
        private DimensionMetricsUnit _Unit;

        /// <summary>
        /// 將源量測維度轉換為目的量測維度
        /// </summary>
        /// <param name="BySourceSize">源量測維度</param>
        /// <param name="ByDestinationSizeQualifier">目的量測維度</param>
        /// <returns>轉換的目的量測維度</returns>
        protected abstract TSize ConvertSize(TSize BySourceSize, SizeQualifier ByDestinationSizeQualifier);

        /// <summary>
        /// 起始化 DimensionProvider 類別型別
        /// </summary>
        public DimensionProvider(TSize ByNormal, DimensionMetricsUnit ByUnit)
        {
            // The inherited parameterless constructor has already run at this point, so the ratios
            // exist before the normal size is stored.
            this._Normal = ByNormal;
            this._Unit = ByUnit;
            // Calls this class's own private Initialize. The base class's private method of the
            // same name is separate and was already called by the base constructor.
            this.Initialize();
        }

        /// <summary>
        /// 起始化 DimensionProvider 類別型別
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// 依照指定的尺寸取得尺寸定義值。
        /// </summary>
        /// <param name="BySizeQualifier">指定的尺寸。</param>
        /// <returns>讀取的尺寸定義值。</returns>
        protected TSize GetSize(SizeQualifier BySizeQualifier)
        {

            // Dispatches each qualifier to the property of the same name. An unlisted qualifier
            // value falls to the default branch and yields the normal size unchanged, the same
            // fallback GetRatio uses for that input.
            switch (BySizeQualifier)
            {
                case SizeQualifier.Micro:
                    return this.MicroValue;
                case SizeQualifier.Tiny:
                    return this.TinyValue;
                case SizeQualifier.Mini:
                    return this.MiniValue;
                case SizeQualifier.Small:
                    return this.SmallValue;
                case SizeQualifier.Normal:
                    return this.NormalValue;
                case SizeQualifier.Medium:
                    return this.MediumValue;
                case SizeQualifier.Large:
                    return this.LargeValue;
                case SizeQualifier.XLarge:
                    return this.XLargeValue;
                case SizeQualifier.XxLarge:
                    return this.XxLargeValue;
                case SizeQualifier.XxxLarge:
                    return this.XxxLargeValue;
                case SizeQualifier.Huge:
                    return this.HugeValue;
                default:
                    return this.NormalValue;
            }
        }

        #region IDimensionQualifier 量測維度屬性差異化的成員
        /// <summary>
        /// 最微小量測維度
        /// </summary>
        protected TSize MicroValue
        {
            get
            {
                // Computed fresh on every read from the current normal size, so nothing is cached
                // and each access calls ConvertSize again. The same holds for every scaled value
                // below.
                return this.ConvertSize(this._Normal, SizeQualifier.Micro);
            }
        }

        /// <summary>
        /// 最小量測維度
        /// </summary>
        protected TSize TinyValue
        {
            get
            {
                return this.ConvertSize(this._Normal, SizeQualifier.Tiny);
            }
        }

        /// <summary>
        /// 較小量測維度
        /// </summary>
        protected TSize MiniValue
        {
            get
            {
                return this.ConvertSize(this._Normal, SizeQualifier.Mini);
            }
        }

        /// <summary>
        /// 小量測維度
        /// </summary>
        protected TSize SmallValue
        {
            get
            {
                return this.ConvertSize(this._Normal, SizeQualifier.Small);
            }
        }

        /// <summary>
        /// 一般量測維度
        /// </summary>
        public TSize Normal
        {
            // Public read of the normal size. Apart from Unit, it is the only size callers can
            // reach without holding the object as IDimensionQualifier<TSize>.
            get
            {
                return this.NormalValue;
            }
        }

        /// <summary>
        /// 一般量測維度
        /// </summary>
        protected TSize NormalValue
        {
            get
            {
                // The normal size is returned as stored and never passes through ConvertSize, so a
                // subclass's conversion and any changed NormalRatio are not applied to it.
                return this._Normal;
            }
            // Replacing the normal size changes every scaled value at once, because each one is
            // derived from this field when it is read. The unit stays as given to the constructor.
            set
            {
                this._Normal = value;
            }
        }

        /// <summary>
        /// 較大量測維度
        /// </summary>
        protected TSize MediumValue
        {
            get
            {
                return this.ConvertSize(this._Normal, SizeQualifier.Medium);
            }
        }

        /// <summary>
        /// 大量測維度
        /// </summary>
        protected TSize LargeValue
        {
            get
            {
                return this.ConvertSize(this._Normal, SizeQualifier.Large);
            }
        }

        /// <summary>
        /// 極大量測維度
        /// </summary>
        protected TSize XLargeValue
        {
            get
            {
                return this.ConvertSize(this._Normal, SizeQualifier.XLarge);
            }
        }

        /// <summary>
        /// 超大量測維度
        /// </summary>
        protected TSize XxLargeValue
        {
            get
            {
                return this.ConvertSize(this._Normal, SizeQualifier.XxLarge);
            }
        }

        /// <summary>
        /// 超傑大量測維度
        /// </summary>
        protected TSize XxxLargeValue
        {
            get
            {
                return this.ConvertSize(this._Normal, SizeQualifier.XxxLarge);
            }
        }

        /// <summary>
        /// 最不可思議大量測維度
        /// </summary>
        protected TSize HugeValue
        {
            get
            {
                return this.ConvertSize(this._Normal, SizeQualifier.Huge);
            }
        }

        /// <summary>
        /// 量測維度的度量單位
        /// </summary>
        public DimensionMetricsUnit Unit
        {
            // The unit is fixed at construction; no member here changes it.
            get
            {
                return this._Unit;
            }
        }
        #endregion

        #region IDimensionQualifier 量測維度屬性明確定義的成員
        /// <summary>
        /// These explicit members expose the protected scaled values only through
        /// IDimensionQualifier&lt;TSize&gt;, so outside code must hold the object as that interface
        /// to read them.
        /// </summary>
        TSize IDimensionQualifier<TSize>.Micro
        {
            get
            {
                return this.MicroValue;
            }
        }

        TSize IDimensionQualifier<TSize>.Tiny
        {
            get
            {
                return this.TinyValue;
            }
        }

        TSize IDimensionQualifier<TSize>.Mini
        {
            get
            {
                return this.MiniValue;
            }
        }

        TSize IDimensionQualifier<TSize>.Small
        {
            get
            {
                return this.SmallValue;
            }
        }

        /// <summary>
        /// Returns the same stored value as the public Normal property, without conversion.
        /// </summary>
        TSize IDimensionQualifier<TSize>.Normal
        {
            get
            {
                return this.NormalValue;
            }
        }

        TSize IDimensionQualifier<TSize>.Medium
        {
            get
            {
                return this.MediumValue;
            }
        }

        TSize IDimensionQualifier<TSize>.Large
        {
            get
            {
                return this.LargeValue;
            }
        }

        TSize IDimensionQualifier<TSize>.XLarge
        {
            get
            {
                return this.XLargeValue;
            }
        }

        TSize IDimensionQualifier<TSize>.XxLarge
        {
            get
            {
                return this.XxLargeValue;
            }
        }

        TSize IDimensionQualifier<TSize>.XxxLarge
        {
            get
            {
                return this.XxxLargeValue;
            }
        }

        TSize IDimensionQualifier<TSize>.Huge
        {
            get
            {
                return this.HugeValue;
            }
        }
        #endregion
    }
}
