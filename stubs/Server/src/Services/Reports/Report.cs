using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// The report services (ReportService/WebServiceReport.asmx and Report/ServiceReport.asmx). Each
    /// report's rows are computed from the bills, journals and lists the other services hold; the
    /// web methods stand in the other files of this folder, one per report family.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public partial class WebServiceReport : WebService
    {
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public partial class ServiceReport : WebService
    {
    }
}
