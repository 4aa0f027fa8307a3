// Stand-in for ZXing.Net.Mobile.Forms.Android (the Android Init), kept with ZXingBarcodeImageView in
// this assembly: the barcode view needs no native renderer here.
namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static void Init()
        {
        }
    }
}
