/*
 * Supplies the data and sample text for a data grid demo page: three sample orders dated relative
 * to today, plus constant strings holding grid markup and matching code-behind for display as
 * examples.
 */
using ValdeRa.VelneNix.Demo.Localization;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components;
using ValdeRa.VelneNix.Components;

namespace ValdeRa.VelneNix.Demo.Pages.Components.DataGrid;

public partial class DataGridStyledPage : ComponentBase
{
    /// <summary>
    /// Dates come from DateTime.Today when the page instance is created, so the rows read two days
    /// ago, yesterday and today.
    /// </summary>
    private List<Order> _orders = new()
    {
        new Order { Id = 1, Date = DateTime.Today.AddDays(-2), Total = 150.00m },
        new Order { Id = 2, Date = DateTime.Today.AddDays(-1), Total = 75.50m },
        new Order { Id = 3, Date = DateTime.Today, Total = 200.00m }
    };

    /// <summary>
    /// The property names must match the Field strings used in the sample markup: "Id", "Date" and
    /// "Total".
    /// </summary>
    private class Order
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public decimal Total { get; set; }
    }

    /// <summary>
    /// The shown snippet lists a single order, while the live page holds three.
    /// </summary>
    private const string styledCodeBehind = """
        private List<Order> _orders = new()
        {
            new Order { Id = 1, Date = DateTime.Today, Total = 150.00m }
        };

        private class Order
        {
            public int Id { get; set; }
            public DateTime Date { get; set; }
            public decimal Total { get; set; }
        }
        """;

    /// <summary>
    /// "d" and "C2" are standard .NET short-date and two-decimal currency format strings.
    /// </summary>
    private const string styledCode = """
        <SbDataGrid TItem="Order" 
                      Items="@_orders"
                      Striped="true"
                      Bordered="true">
            <SbColumn TItem="Order" Field="Id" Title="ID" />
            <SbColumn TItem="Order" Field="Date" Title="Date" Format="d" />
            <SbColumn TItem="Order" Field="Total" Title="Total" Format="C2" />
        </SbDataGrid>
        """;

    /// <summary>
    /// Same columns as styledCode; only Striped and Bordered differ, both set to false here.
    /// </summary>
    private const string stripedOnlyCode = """
        <SbDataGrid TItem="Order" 
                      Items="@_orders"
                      Striped="false"
                      Bordered="false">
            <SbColumn TItem="Order" Field="Id" Title="ID" />
            <SbColumn TItem="Order" Field="Date" Title="Date" Format="d" />
            <SbColumn TItem="Order" Field="Total" Title="Total" Format="C2" />
        </SbDataGrid>
        """;
}
