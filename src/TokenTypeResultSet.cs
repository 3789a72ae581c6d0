/*
 * One page of tokens plus paging details. Every field is nullable, so a response may leave out any
 * of them.
 */
using System.Collections.Generic;

namespace WelsaDex.Sdk;

public class TokenTypeResultSet
{
    public int? CurrentPage { get; set; }
    public int? PageCount { get; set; }
    public int? PageSize { get; set; }
    public int? RowCount { get; set; }
    public int? FirstRowOnPage { get; set; }
    public int? LastRowOnPage { get; set; }
    public ICollection<Token>? Results { get; set; }
}
