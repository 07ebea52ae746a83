/*
 * Renders a barcode to PNG bytes by matching the barcode type's name to a ZXing format, drawing an
 * Android bitmap with no margin, then compressing it.
 */
using System;
using Android.Content;
using Android.Graphics;
using ZXing;
using ZXing.Mobile;

namespace DralaTix.Barcode.Droid{
    [Implementation]
    public class BarcodeFactory : IBarcodeFactory{
        public byte[] Generate(BarcodeType ByType,string ByContent,int ByWidth,int ByHeight,bool ShowContent){
            BarcodeFormat BarcodeFormat;
            // The match is by exact enum member name, so any type without a same-named ZXing
            // format throws here.
            if(!Enum.TryParse<BarcodeFormat>(ByType.ToString(),out BarcodeFormat)){
                throw new InvalidOperationException(ByType + " 是無法辨識的條碼格式");
            }
            var Writer=new ZXing.Mobile.BarcodeWriter();
            Writer.Format=BarcodeFormat;
            if(Writer.Options==null)Writer.Options=new ZXing.Common.EncodingOptions();
            Writer.Options.Margin=0;
            // A zero or negative size leaves the writer's own default.
            if(ByWidth>0)Writer.Options.Width=ByWidth;
            if(ByHeight>0)Writer.Options.Height=ByHeight;
            var Bitmap=Writer.Write(ByContent);
            byte[] Data;
            using(var Stream=new System.IO.MemoryStream()){
                // PNG is lossless, so Android ignores the quality value of 0.
                Bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png,0,Stream);
                Data=Stream.ToArray();
            }
            return Data;
        }

    }
}
