/*
 * Defines event-name constants and static helpers that send custom analytics events through
 * NetPowAnalysisUnite.NetPowAnalysisManager. Each helper builds a list of key/value pairs and
 * passes it, with an event name, to ReportCustomEvent. Five of them first call NotifyVipChanged
 * with the caller's VIP flag, so the flag is set before the event is sent. The unzip-error helper
 * also reads the file's size from disk and formats it through FileInfoHelper. The bundling and
 * recommended-app helpers skip the VIP call and swallow any exception.
 */
using System;
using System.Collections.Generic;

namespace EventBuiredReport {

  /// <summary>
  /// Event-name string constants grouped by feature. Most values are lower snake case, but
  /// VipPageSwellImmediately, TipSwellImmediately and banner_newStudentVip keep mixed case, so they
  /// must be sent exactly as written.
  /// </summary>
  public class EventBurieds {
    /**
        app首页
    */
    public const string MainPage = "main_page";

    /**
    购买会员页面
    */
    public const string VipPage = "vip_page";

    /**
    会员购买成功弹窗
    */
    public const string VipBuySuccess = "vip_buy_success";

    /**
    会员扩展购买会员
    */
    public const string RpVipBuySuccess = "rp_vip_buy_success";

    /**
        登录页
    */
    public const string LoginPage = "login_page";

    /**
    登录成功界面
    */
    public const string LoginSuccess = "login_success";

    /**
    获取SDK 初始化结果
    */
    public const string LYSDKInitResult = "lysdk_init_result";

    /**
    挽回弹窗页
    */
    public const string RetainPopupPage = "retain_popup_page";

    /**
    首页横栏点击
    */
    public const string HomeBanner = "home_banner";

    /**
    首页直降活动
    */
    public const string LaunchDeals = "launch_deals";

    /**
    启动弹窗 立即使用
    */
    public const string StartPopupUseNow = "start_popup_usenow";

    /**
    Banner 立即使用
    */
    public const string BannerUseNow = "banner_usenow";

    /**
     Banner 升级高级版
    */
    public const string BannerUpgradeVip = "banner_upgradevip";

    /**
    Banner 新生专属VIP
    */
    public const string BannerNewStudentVip = "banner_newStudentVip";

    /**
    会员页立即开通
    */
    public const string VipPageSwellImmediately = "VipPageSwellImmediately";

    /**
    pdf压缩_开通会员提示_立即开通
    */
    public const string TipSwellImmediately = "TipSwellImmediately";

    /**
    大会员优点展示_文本
    */
    public const string WhyVipTip = "whyvip_tip";
    /**
    大会员优点_点击
    */
    public const string WhyVipClick = "whyvip_click";
    /**
    大会员优点展示_弹窗
    */
    public const string WhyVipPopup = "whyvip_popup";
    // 永久VIP试用期首页文案
    public const string ForeverVipTip = "forevervip_tip";
    // 会员权益优化 激活优惠券
    public const string CouponGet = "coupon_get";
    //捆绑售卖 立刻领取
    public const string BundlingSell = "bundling_sell";
    //捆绑售卖-点击兑换
    public const string BundlingSellClick = "bundling_sell_click";
    //捆绑售卖弹窗-同意优惠
    public const string ExchangeSellClick = "exchange_sell_click";
    //新生礼包弹窗
    public const string NewcomerGiftPack = "newcomer_gift_pack";
    //新生礼包提交
    public const string NewcomerGiftPackSubmit = "newcomer_gift_pack_submit";

    /// <summary>
    /// Most of the following actions come as a start name plus a matching _finish name, such as
    /// compress and compress_finish, so the start of an operation and its completion can be
    /// reported as two separate events.
    /// </summary>
    public const string Decompress = "decompress";
    public const string DecompressFinish = "decompress_finish";

    public const string Compress = "compress";
    public const string CompressFinish = "compress_finish";

    public const string Preview = "file_preview";

    public const string ImageCompress = "image_compress";
    public const string ImageCompressFinish = "image_compress_finish";

    public const string VideoCompress = "video_compress";
    public const string VideoCompressFinish = "video_compress_finish";

    public const string PdfCompress = "pdf_compress";
    public const string PdfCompressFinish = "pdf_compress_finish";

    public const string WordCompress = "word_compress";
    public const string WordCompressFinish = "word_compress_finish";

    public const string PptCompress = "ppt_compress";
    public const string PptCompressFinish = "ppt_compress_finish";

    // 下载文件
    public const string StartDownLoadPdf = "start_download_pdf";
    public const string StartDownLoadFormat = "start_download_format ";

    // 打开文件
    public const string OpenPdf = "open_pdf";
    public const string OpenFormat = "open_format";
  }

  /// <summary>
  /// Static wrappers that turn their arguments into the parameter list ReportCustomEvent takes.
  /// Parameter keys differ in style from method to method (step_name, FullName, purchesType) and
  /// are sent exactly as written.
  /// </summary>
  public class SendToNetPowAnalysis {
    /// <summary>
    /// 完成率
    /// </summary>
    public static void ReportCompletionRate(string eventName, string step_name, string requestId, bool isvip) {
      // The VIP flag is pushed before the event, so it is already set when the event is sent.
      NetPowAnalysisUnite.NetPowAnalysisManager.NotifyVipChanged(isvip);
      List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
      parameters.Add(new KeyValuePair<string, object>("step_name", step_name));
      parameters.Add(new KeyValuePair<string, object>("requestId", requestId));
      NetPowAnalysisUnite.NetPowAnalysisManager.ReportCustomEvent(eventName, parameters);
    }

    /// <summary>
    /// 使用次数
    /// </summary>
    /// <param name="eventName">事件名称</param>
    /// <param name="isVip">是VIP用户</param>
    public static void ReportUsageCount(string eventName, bool isVip) {
      NetPowAnalysisUnite.NetPowAnalysisManager.NotifyVipChanged(isVip);
      // Sends the bare event name with a null parameter list, so no extra keys are attached.
      NetPowAnalysisUnite.NetPowAnalysisManager.ReportCustomEvent(eventName, null);
    }

    // 1-非常满意,2-满意,3-一般,4-不满意,5-非常不满意 
    public static void ReportSatisfactionSurvey(string isLike, string functionName, bool isVip) {
      NetPowAnalysisUnite.NetPowAnalysisManager.NotifyVipChanged(isVip);
      List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
      parameters.Add(new KeyValuePair<string, object>("function_name", functionName));
      parameters.Add(new KeyValuePair<string, object>("is_like", isLike));


      // The event name is fixed here. The feature being rated goes as function_name and the score
      // goes as the is_like string.
      NetPowAnalysisUnite.NetPowAnalysisManager.ReportCustomEvent("satisfaction_survey", parameters);
    }

    public static void ReportUnzipErrorCustomEvent(string fullName, int errorResult,
        string errorMessage, bool isVip) {
      NetPowAnalysisUnite.NetPowAnalysisManager.NotifyVipChanged(isVip);
      // The file's length is read from disk before any parameters are built. If the file is
      // missing, FileInfo.Length throws here, after the VIP flag was already sent and before any
      // event is reported. For example, a 1536-byte archive is reported with FileSize "1.50 KB".
      string readSize = EventBuiredReport.Help.FileInfoHelper.BytesToReadableValue(new System.IO.FileInfo(fullName).Length);

      List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
      parameters.Add(new KeyValuePair<string, object>("FullName", fullName));
      parameters.Add(new KeyValuePair<string, object>("Extension", System.IO.Path.GetExtension(fullName)));
      parameters.Add(new KeyValuePair<string, object>("FileSize", readSize));
      // errorResult is boxed as an int, while the other entries are strings.
      parameters.Add(new KeyValuePair<string, object>("ErrorResult", errorResult));
      parameters.Add(new KeyValuePair<string, object>("ErrorMessage", errorMessage));
      NetPowAnalysisUnite.NetPowAnalysisManager.ReportCustomEvent("UnzipError", parameters);
    }

    public static void ReportPageCustomEvent(string eventName, bool isvip, string eventLocation = "", string format = "") {
      NetPowAnalysisUnite.NetPowAnalysisManager.NotifyVipChanged(isvip);
      List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
      // event_location is always sent and defaults to an empty string. unzip_format is added only
      // when format is non-empty, so callers outside unzip flows can leave it out.
      parameters.Add(new KeyValuePair<string, object>("event_location", eventLocation));
      if (!string.IsNullOrEmpty(format))
        parameters.Add(new KeyValuePair<string, object>("unzip_format", format));
      NetPowAnalysisUnite.NetPowAnalysisManager.ReportCustomEvent(eventName, parameters);
    }

    /// <summary>
    /// 捆绑售卖
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="days"></param>
    /// <param name="purchesType"></param>
    /// <param name="vipCounts"></param>
    public static void ReportPurchseCountDays(string eventName, string days, string purchesType, string vipCounts) {
      // Any exception from building or reporting is swallowed, so a failed report never reaches
      // the caller. Like ReportInstallRecommendApp, this method does not call NotifyVipChanged.
      try {
        List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
        parameters.Add(new KeyValuePair<string, object>("days", days));
        parameters.Add(new KeyValuePair<string, object>("purchesType", purchesType));
        parameters.Add(new KeyValuePair<string, object>("vipCounts", vipCounts));
        NetPowAnalysisUnite.NetPowAnalysisManager.ReportCustomEvent(eventName, parameters);
      } catch (Exception) { }
    }

    ///    APP收到应用市场精选的时候上报

    public static void ReportInstallRecommendApp(string appName, string position, string state = "", string describe = "") {
      try {
        List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
        parameters.Add(new KeyValuePair<string, object>("AppName", appName));
        parameters.Add(new KeyValuePair<string, object>("Position", position));
        // State and Describe default to empty strings but are still added, so all four keys are
        // present on every report.
        parameters.Add(new KeyValuePair<string, object>("State", state));
        parameters.Add(new KeyValuePair<string, object>("Describe", describe));
        NetPowAnalysisUnite.NetPowAnalysisManager.ReportCustomEvent("InstallRecommendApp", parameters);
      } catch (Exception) { }
    }
  }
}
