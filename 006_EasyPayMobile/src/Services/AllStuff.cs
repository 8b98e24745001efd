/*
 * Shared helpers for the mobile service endpoints: they bind a JSON request body, shrink uploaded
 * images to JPEG and check a login. GetCompressedImage relies on ResizeImage and falls back to the
 * input bytes on failure. CheckLogin first picks the database when multi-database mode is on. It
 * then loads an M_Login model with the request parameters and reports the outcome through its
 * return value and out parameters.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Script.Serialization;
using EasyPay;
using EasyPay.Model;
using System.Collections.Specialized;
using Conversion;

namespace EasyPayMobile.Services
{
    public static class AllStuff
    {
        /// <summary>
        /// Deserializes the whole request body, decoded as UTF-8 JSON, into T.
        /// </summary>
        public static T GetParams<T>(HttpRequest context)
        {
            JavaScriptSerializer srcializer = new JavaScriptSerializer();

            System.IO.Stream stream = context.InputStream;
            // Rewinds first, because earlier access to the body may have left the position at the
            // end, and the read would then get nothing.
            stream.Position = 0;
            Byte[] requestBytes = new Byte[stream.Length];

            stream.Read(requestBytes, 0, (int)stream.Length);

            string input = System.Text.Encoding.UTF8.GetString(requestBytes);
            return srcializer.Deserialize<T>(input);
        }

     
        public static byte[] GetCompressedImage(byte[] arrImg, string guid)
        {
            try
            {
                using (Image img = Image.FromStream(new MemoryStream(arrImg)))
                {
                    // Always scales to exactly 512x384, so the aspect ratio is not kept, then
                    // re-encodes the result as JPEG.
                    using (Bitmap ImageToReturn = ResizeImage(img, 512, 384))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        ImageToReturn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        return ms.ToArray();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as bytes that are not a readable image, returns the input
                // unchanged, so callers still get data back.
                return arrImg;
            }
        }

        /// <summary>
        /// Returns a new Bitmap that the caller must dispose; the source image is not changed.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // Mirrored tiling stops edge samples from blending with empty pixels outside
                    // the source, which would otherwise show as a faint border.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

        public static bool CheckLogin(string servicename, HybridDictionary hshParams,out object datasource,out string msg)
        {
            bool blnLoggedIn = false;
            LogWriter lw = new LogWriter(servicename + " login start...");
            datasource = null;
            msg = "";
            var logingPassword = Conversion.C.Str(hshParams["LoginPassword"]);
            var deviceId = Conversion.C.Str(hshParams["DeviceID"]);
            // An empty DeviceID parameter falls back to the one stored in the session.
            if (Conversion.C.Str(hshParams["DeviceID"]) == "" || Conversion.C.Str(hshParams["DeviceID"])==null)
                deviceId = Conversion.C.Str(HttpContext.Current.Session["DeviceID"]);
            try
            {
                // A semicolon in DBName is rejected before it can become CurrentDatabase; the
                // catch below turns this into a false return with this message.
                if (Conversion.C.Str(hshParams["DBName"]).Contains(";"))
                    throw new ArgumentException("Invalid database name.");
                if (AppManager.MultiDatabase)
                    AppManager.CurrentDatabase = Conversion.C.Str(hshParams["DBName"]);
                lw.LogWrite("before login sql");
                IModel account = new M_Login(); 
                account.Load(hshParams);
                lw.LogWrite("after login sql");
                // Only a Success result counts as logged in; otherwise datasource stays null and
                // msg carries the model's error text.
                if (account.ResultType == Enums.Result.Success)
                {
                    lw.LogWrite("login success");
                    datasource = account.DataSource;
                    blnLoggedIn = true;
                }
                else
                {
                    lw.LogWrite("login failed");
                    blnLoggedIn = false;
                    msg = account.ExceptionMsg;
                }
            }
            catch (Exception ex)
            {
                lw.LogWrite("login failed");

                blnLoggedIn = false;
                msg = ex.Message;
            }
            lw.LogWrite(servicename + " login end.");
            return blnLoggedIn;
        }

    }
}
