/*
 * Turns an XML report into a PDF. The report is saved to a temporary file, an XSLT stylesheet
 * transforms it into a second temporary file, and iTextWrapper renders that file with a header and
 * footer. Both temporary files are deleted afterwards, even on failure, and deletion errors are
 * only logged.
 */
using System;
using System.Xml.Xsl;
using System.Xml;
using System.IO;
using Ionic.Zip;
using JALLANIA.AplikacjaKontrolna.Wspolne.Properties;
using System.Reflection;

namespace JALLANIA.AplikacjaKontrolna.Wspolne.Pdf
{
  public class PdfReportGenerator
  {
    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(PdfReportGenerator));

    /// <summary>
    /// Version of this assembly, inserted into the default header text.
    /// </summary>
    private static readonly string WersjaAplikacji = Assembly.GetExecutingAssembly().GetName().Version.ToString();

    public string HeaderText { get; set; }

    public string FooterText { get; set; }

    /// <summary>
    /// Passed to the stylesheet as parameters; it may be left null.
    /// </summary>
    public XsltArgumentList XsltArgumentList { get; set; }

        public void GeneratePdfReport(XmlDocument report, string stylesheetFilePath, string outputPath)
        {
            var tempXmlFile = Path.GetTempFileName();
            var tempFoFile = Path.GetTempFileName();
            try
            {
                report.Save(tempXmlFile);
                var transform = new XslCompiledTransform(false);
                transform.Load(stylesheetFilePath);

                // OpenWrite does not truncate, but GetTempFileName has just created an empty file,
                // so no old bytes remain.
                using (var output = File.OpenWrite(tempFoFile))
                {
                    transform.Transform(tempXmlFile, XsltArgumentList, output);
                }

                // A null or empty header or footer falls back to the resource texts, with the
                // version formatted into the default header.
                var iTextWrapper = new iTextWrapper
                    {
                        HeaderText = string.IsNullOrEmpty(HeaderText) ? String.Format(Resources.NaglowekRaportu_Format, WersjaAplikacji) : HeaderText,
                        FooterText = string.IsNullOrEmpty(FooterText) ? Resources.StopkaRaportu : FooterText
                    };
                
                iTextWrapper.GeneratePdf(outputPath, tempFoFile);
            }
            finally
            {
                if (File.Exists(tempXmlFile))
                {
                    try
                    {
                        File.Delete(tempXmlFile);
                    }
                    catch (System.Exception exc)
                    {
                        log.Warn("Error deleting the temporary report file", exc);
                    }
                }

                if (File.Exists(tempFoFile))
                {
                    try
                    {
                        File.Delete(tempFoFile);
                    }
                    catch (System.Exception exc)
                    {
                        log.Warn("Error deleting the tmporary transformed report file", exc);
                    }
                }
            }
        }
  }
}
