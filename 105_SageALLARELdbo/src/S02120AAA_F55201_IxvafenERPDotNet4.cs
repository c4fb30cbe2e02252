namespace Sage.ALLAREL.dbo
{
    using Sage.SQL;
}
