/*
 * Prints labels for the given products. It loads the products and the report with its content,
 * throws if the report is missing, then passes the company and the products as named data sources
 * to the report manager.
 */
using System.Collections;
using Shared.Data.Filters;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Reporting.Interfaces;

namespace Shared.Client.Services;

public class ProductPrintingService(
    ICompanyService _companyService,
    IProductService _productService,
    IReportFileService _reportFileService
    )
{
    public async Task PrintProductsAsync(List<Guid> productIds, string reportId, string? printer, int numCopies)
    {
        var products = await _productService.GetAllAsync(new ProductFilter { Ids = productIds });

        // Obter o relatório primeiro

        var report = await _reportFileService.FindByIdAsync(reportId, includeContent: true);

        if (report == null)
        {
            throw new Exception($"Relatório {reportId} não encontrado");
        }

        // The report manager is taken from the service locator rather than injected through the
        // constructor.
        var printManager=ServiceLocator.GetRequiredService<IReportManager>();

        var company = await _companyService.GetAsync();

        // The keys "Company" and "ProductLabels" are the data source names the report receives;
        // the single company is wrapped in a one-item array.
        var dataSources = new Dictionary<string, IEnumerable>
        {
            ["Company"] = new[] { company },
            ["ProductLabels"] = products.ToArray()
        };

        await printManager.Print(report, printer, numCopies, dataSources);
    }
}
