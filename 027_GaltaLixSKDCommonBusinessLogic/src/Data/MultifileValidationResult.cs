using System;
using System.Text;
using System.IO;
using GaltaLix.SKD.Common.BusinessLogic.Properties;
using GaltaLix.SKD.Common.Util;
using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace GaltaLix.SKD.Common.BusinessLogic.Data
{
  /// <summary>
  /// Wynik przeprowadzenia procesu sterowania na zgodność dwóch grup plików.
  /// </summary>
  public class MultifileValidationResult : ControlDataElement
  {
    /// <summary>
    /// Bezwzględna ścieżka pliku.
    /// </summary>
    string filePath;
    /// <summary>
    /// Wynik sprawdzi elementów wieloplikowych.
    /// </summary>
    FileValidationResult fileValidationResult;
    /// <summary>
    /// Szczegółowy opis błędu formatu.
    /// </summary>
    string formatErrorDescription;


    /// <summary>
    /// Leaves filePath null and the result Ok. Any code that uses this constructor must set
    /// FilePath before GetFullDescription, or GetRelativePath will fail.
    /// </summary>
    internal MultifileValidationResult() { }

    /// <summary>
    /// Tworzy nowy obiekt wyniku sprawdzenia zgodności dwóch grup plików.
    /// </summary>
    /// <param name="filePath">Bezwzględna ścieżka pliku.</param>
    public MultifileValidationResult(string filePath)
    {
      if (filePath == null)
        throw new ArgumentNullException("filePath");

      this.filePath = filePath;
      this.fileValidationResult = FileValidationResult.Ok;
    }

    /// <summary>
    /// Pobiera lub ustawia bezwzględną ścieżkę pliku.
    /// </summary>
    public string FilePath
    {
      get { return filePath; }
      set
      {
        if (value == null)
          throw new ArgumentException("FilePath");
        filePath = value;
      }
    }


    /// <summary>
    /// Pobiera lub ustawia wynik sprawdzi elementów wieloplikowych.
    /// </summary>
    public FileValidationResult FileValidationResult
    {
      get { return this.fileValidationResult; }
      set { this.fileValidationResult = value; }
    }


    /// <summary>
    /// Pobiera pełen opis wyniku sprawdzenia zgodności dwóch grup plików.
    /// </summary>
    /// <returns></returns>
    public string GetFullDescription()
    {
      return GetFullDescription(null);
    }

    /// <summary>
    /// Pobiera pełen opis wyniku sprawdzenia zgodności dwóch grup plików.
    /// </summary>
    /// <param name="rootPath">Ścieżka katalogu roboczego. Jeżeli nie podano, używa się jako ścieżki bazowej wartości właściwości <see cref="FilePath"/>.</param>
    /// <returns></returns>
    public string GetFullDescription(string rootPath)
    {
      StringBuilder builder = new StringBuilder();

      string result;
      switch (fileValidationResult)
      {
        case FileValidationResult.Ok:
          result = Resources.FileValidationResult_Ok; break;
        case FileValidationResult.FileDoesNotExist:
          result = Resources.FileValidationResult_FileDoesNotExist; break;
        case FileValidationResult.OptionalFileDoesNotExist:
          result = Resources.FileValidationResult_OptionalFileDoesNotExist; break;
        case FileValidationResult.IncorrectFormat:
          result = Resources.FileValidationResult_IncorrectFormat; break;
        case FileValidationResult.FileIsRedundant:
          result = Resources.FileValidationResult_FileIsRedundant; break;
        default:
          // Unknown values give null, with no path in the text.
          return null;
      }

      // Example: path "C:\lot\a\b.txt" with root "C:\lot" gives "a\b.txt: <status text>".
      builder.AppendFormat("{0}: {1}", GetRelativePath(rootPath), result);

      if (fileValidationResult == FileValidationResult.IncorrectFormat)
        builder.AppendFormat(": {0}", formatErrorDescription);

      return builder.ToString();
    }


    private string GetRelativePath(string rootPath)
    {
      if (rootPath == null) return filePath;

      // The prefix check ignores case. It assumes the character just after the root is a
      // separator. For example, root "C:\lot" also matches "C:\lots\x" and then gives "\x".
      if (filePath.Length >= rootPath.Length && string.Compare(filePath.Substring(0,rootPath.Length), rootPath, true) == 0)
        return filePath.Substring(rootPath.TrimEnd(Path.DirectorySeparatorChar).Length + 1);
      else return filePath;
    }


    /// <summary>
    /// Pobiera lub ustawia szczegółowy opis błędu formatu.
    /// </summary>
    public string FormatErrorDescription
    {
      get { return this.formatErrorDescription; }
      set { this.formatErrorDescription = value; }
    }
  }
}
