/*
 * Static file-system helpers: a size formatter used by the unzip error report, a recursive folder
 * size sum, and two routines that find an unused file or folder path by appending a counter in
 * parentheses.
 */
using System;
using System.IO;

namespace EventBuiredReport.Help {
  public class FileInfoHelper {
    static readonly string[] suffixes =
  { " B", " KB", " MB", " GB", " TB", " PB" };

    /// <summary>
    /// Divides by rising powers of 1024 until the value drops below the next power. For example,
    /// 1536 gives "1.50 KB". Zero and negative values return at the first step with " B". Values of
    /// 1024^6 or more fall through to the raw number.
    /// </summary>
    public static string BytesToReadableValue(long number) {
      double divisor = 1;
      for (int i = 0; i < suffixes.Length; i++) {
        var v = Math.Pow(1024, i + 1);
        if (number / v < 1)
          return (number / divisor).ToString("n2") + suffixes[i];

        divisor = v;
      }

      return number.ToString();
    }

    public static long GetDirectoryLength(string dirPath) {
      //给定的路径不是目录时返回文件大小
      if (!Directory.Exists(dirPath)) {
        // A path that is not a directory is treated as a file, and FileInfo.Length throws if
        // nothing exists there.
        return new FileInfo(dirPath).Length;
      }

      long len = 0;
      DirectoryInfo di = new DirectoryInfo(dirPath);
      //获取di中所有的文件大小
      foreach (FileInfo fi in di.GetFiles()) {
        len += fi.Length;
      }
      //获取di中所有的文件夹,并存到一个新的对象数组中,以进行递归
      DirectoryInfo[] dis = di.GetDirectories();
      if (dis.Length > 0) {
        for (int i = 0; i < dis.Length; i++) {
          len += GetDirectoryLength(dis[i].FullName);
        }
      }
      return len;
    }

    /// <summary>
    /// 重复文件名检测
    /// </summary>
    /// <param name="fileName">文件名(不包含文件后缀) E:/Temp/**/name</param>
    /// <param name="sufix">文件后缀</param>
    /// <returns></returns>
    public static string DuplicateNameVerify(string fileName, string sufix, int? duplicationCount = null) {
      string newFileName;
      if (duplicationCount == null) {
        newFileName = fileName + sufix;
      } else {
        newFileName = fileName + $"({duplicationCount})" + sufix;
      }

      if (System.IO.File.Exists(newFileName)) {
        // The counter starts at 1 after the plain name, giving name.pdf, then name(1).pdf, then
        // name(2).pdf. Only files are checked.
        return DuplicateNameVerify(fileName, sufix, (duplicationCount ?? 0) + 1);
      }

      return newFileName;
    }

    //获取新文夹的名字
    public static string GetNewFolderFullPath(string path) {
      string basePath = path;

      int index = 0;
      while (Directory.Exists(basePath)) {
        //处理文件夹已经存在的情况
        index++;
        // The name is always built from the original path, so C:/out becomes C:/out(1) and then
        // C:/out(2).
        basePath = string.Format("{0}({1})", path, index);
      }

      return basePath;
    }
  }
}
