/*
 * Checks TableBill and its cache wrapper CachedTableBill against the stub engine. One test expects
 * each section and parameter getter to return the item of its own name. The other expects
 * CreateReport to give a new TableBill on each call that shares the wrapper's Site, and expects
 * the cache properties to read back fixed values whatever was set.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using TopCash;
using Xunit;

public class PrintBillTests {
    [Fact]
    public void TableBillGettersLandOnTheItemsTheyAreNamedFor() {
        TableBill bill = new TableBill();
        bill.ResourceName = "Other.rpt";

        Assert.Equal(new[] { "Section1", "Section2", "Section3", "Section4", "Section5" },
            new[] { bill.Section1.Name, bill.Section2.Name, bill.Section3.Name, bill.Section4.Name, bill.Section5.Name });
        Assert.Equal("order_price", bill.Parameter_order_price.Name);
        Assert.Equal("total_price", bill.Parameter_total_price.Name);
        Assert.Equal("order_name", bill.Parameter_order_name.Name);
    }

    [Fact]
    public void CachedTableBillHandsOutAFreshSitedTableBillWithFixedCacheSettings() {
        Container container = new Container();
        CachedTableBill cached = new CachedTableBill();
        container.Add(cached, "bill");
        // Each value set here differs from what the asserts below expect, so those asserts show
        // the setters' values are not kept.
        cached.IsCacheable = false;
        cached.ShareDBLogonInfo = true;
        cached.CacheTimeOut = TimeSpan.Zero;

        ReportDocument first = cached.CreateReport();
        ReportDocument second = cached.CreateReport();

        Assert.IsType<TableBill>(first);
        Assert.NotSame(first, second);
        Assert.NotNull(first.Site);
        Assert.Same(cached.Site, first.Site);
        Assert.Same(cached.Site, second.Site);
        Assert.True(cached.IsCacheable);
        Assert.False(cached.ShareDBLogonInfo);
        Assert.Equal(CachedReportConstants.DEFAULT_TIMEOUT, cached.CacheTimeOut);
        Assert.Null(cached.GetCustomizedCacheKey(new RequestContext()));
    }
}
