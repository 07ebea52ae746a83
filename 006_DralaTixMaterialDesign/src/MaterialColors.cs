/*
 * Maps a colour serial to its neighbour one step darker or lighter in the palette numbering.
 * MaterialColorContext uses this to fill in the variant serials it was not given. The two methods
 * are inverse step tables over the ordinary series No50 to No900 and the accent series NoA100,
 * NoA200, NoA400 and NoA700, and neither ever crosses from one series to the other. Any serial
 * with no neighbour in the requested direction, or outside both series, yields None.
 */
namespace DralaTix.MaterialDesign
{
    /// <summary>
    /// 提供色彩相關操作方法與屬性
    /// </summary>
    public static partial class MaterialColors
    {
        /// <summary>
        /// 取得依據指定色彩編號的深色版本色彩編號
        /// </summary>
        /// <param name="BySerial">指定色彩編號</param>
        /// <returns>返回深色版本色彩編號</returns>
        public static MaterialColorSerial GetDarkVariantColorSerial(MaterialColorSerial BySerial)
        {
            // Darker means the next higher number in the same series: No50 gives No100, No500
            // gives No600, and No800 gives No900.
            switch (BySerial)
            {
                // Serial 50 的深色版本
                case MaterialColorSerial.No50:
                    {
                        return MaterialColorSerial.No100;
                    }

                // Serial 100 的深色版本
                case MaterialColorSerial.No100:
                    {
                        return MaterialColorSerial.No200;
                    }

                // Serial 200 的深色版本
                case MaterialColorSerial.No200:
                    {
                        return MaterialColorSerial.No300;
                    }

                // Serial 300 的深色版本
                case MaterialColorSerial.No300:
                    {
                        return MaterialColorSerial.No400;
                    }

                // Serial 400 的深色版本
                case MaterialColorSerial.No400:
                    {
                        return MaterialColorSerial.No500;
                    }

                // Serial 500 的深色版本
                case MaterialColorSerial.No500:
                    {
                        return MaterialColorSerial.No600;
                    }

                // Serial 600 的深色版本
                case MaterialColorSerial.No600:
                    {
                        return MaterialColorSerial.No700;
                    }

                // Serial 700 的深色版本
                case MaterialColorSerial.No700:
                    {
                        return MaterialColorSerial.No800;
                    }

                // Serial 800 的深色版本
                case MaterialColorSerial.No800:
                    {
                        return MaterialColorSerial.No900;
                    }

                // SerialA100 的深色版本
                case MaterialColorSerial.NoA100:
                    {
                        // The accent series skips the numbers in between: NoA100 steps to NoA200,
                        // NoA200 to NoA400, and NoA400 to NoA700.
                        return MaterialColorSerial.NoA200;
                    }

                // SerialA200 的深色版本
                case MaterialColorSerial.NoA200:
                    {
                        return MaterialColorSerial.NoA400;
                    }

                // SerialA400 的深色版本
                case MaterialColorSerial.NoA400:
                    {
                        return MaterialColorSerial.NoA700;
                    }
            }

            // Reached by No900 and NoA700, which have nothing darker, and by every serial outside
            // the two series, such as None, Custom or the additional serials. Callers receive None
            // rather than an exception, and MaterialColorContext passes it on to the palette
            // lookup.
            return MaterialColorSerial.None;
        }

        /// <summary>
        /// 取得依據指定色彩編號的淺色版本色彩編號
        /// </summary>
        /// <param name="BySerial">指定色彩編號</param>
        /// <returns>返回淺色版本色彩編號</returns>
        public static MaterialColorSerial GetLightVariantColorSerial(MaterialColorSerial BySerial)
        {
            // Lighter means the next lower number, the exact reverse of GetDarkVariantColorSerial:
            // No500 gives No400, and No100 gives No50. Applying the dark step and then this one
            // returns the starting serial for every serial that has both neighbours.
            switch (BySerial)
            {
                // Serial 100 的淺色版本
                case MaterialColorSerial.No100:
                    {
                        return MaterialColorSerial.No50;
                    }

                // Serial 200 的淺色版本
                case MaterialColorSerial.No200:
                    {
                        return MaterialColorSerial.No100;
                    }

                // Serial 300 的淺色版本
                case MaterialColorSerial.No300:
                    {
                        return MaterialColorSerial.No200;
                    }

                // Serial 400 的淺色版本
                case MaterialColorSerial.No400:
                    {
                        return MaterialColorSerial.No300;
                    }

                // Serial 500 的淺色版本
                case MaterialColorSerial.No500:
                    {
                        return MaterialColorSerial.No400;
                    }

                // Serial 600 的淺色版本
                case MaterialColorSerial.No600:
                    {
                        return MaterialColorSerial.No500;
                    }

                // Serial 700 的淺色版本
                case MaterialColorSerial.No700:
                    {
                        return MaterialColorSerial.No600;
                    }

                // Serial 800 的淺色版本
                case MaterialColorSerial.No800:
                    {
                        return MaterialColorSerial.No700;
                    }

                // Serial 900 的淺色版本
                case MaterialColorSerial.No900:
                    {
                        return MaterialColorSerial.No800;
                    }

                // SerialA200 的淺色版本
                case MaterialColorSerial.NoA200:
                    {
                        // In the accent series, NoA200 steps down to NoA100, NoA400 to NoA200, and
                        // NoA700 to NoA400.
                        return MaterialColorSerial.NoA100;
                    }

                // SerialA400 的淺色版本
                case MaterialColorSerial.NoA400:
                    {
                        return MaterialColorSerial.NoA200;
                    }

                // SerialA700 的淺色版本
                case MaterialColorSerial.NoA700:
                    {
                        return MaterialColorSerial.NoA400;
                    }
            }

            // Reached by No50 and NoA100, which have nothing lighter, and by every serial outside
            // the two series. MaterialColorContext then passes this None on to the palette's
            // GetColor.
            return MaterialColorSerial.None;
        }
    }
}
