// Stand-in for the component library's data contracts: what a data grid asks its server-side
// provider for, and what the provider answers.
namespace ValdeRa.VelneNix.Contracts.Data;

public enum SbSortDirection
{
    Ascending,
    Descending
}

/// <summary>One sort of a request: the field to order by and the direction.</summary>
public record SbSortDescriptor(string Field, SbSortDirection Direction);

/// <summary>The page of data a grid asks for, zero-based, in the order of its sorts.</summary>
public record SbDataRequest(int PageIndex, int PageSize, IReadOnlyList<SbSortDescriptor> Sorts);

/// <summary>One page of items and the count of all items.</summary>
public record SbDataResponse<T>(IReadOnlyList<T> Items, long TotalCount);

public enum SbFilterOperator
{
    Equals,
    Contains,
    GreaterThanOrEqual,
    LessThanOrEqual
}

/// <summary>One filter of a grid: the rows whose field compares to the value by the operator.</summary>
public record SbFilter(string Field, SbFilterOperator Operator, object? Value);
