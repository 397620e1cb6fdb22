/// <summary>
/// Type codes of the grid column layouts (the *TableColumns classes, most of them in
/// AuctionManager/GENTRACKER_AUCTIONS_Columns.cs): 0 bool, 1 int, 2 string, 3 money, 4 date,
/// 5 one-decimal number. Code 6 is left for the webshop product weight, which uses it as a literal.
/// </summary>
public class DataTypes
{
    public const int BOOL = 0, INTEGER = 1, STRING = 2, MONEY = 3, DATE = 4, DOUBLE = 5;
}

public class SqlDataInterface
{
    public const int booltype = DataTypes.BOOL, inttype = DataTypes.INTEGER, stringtype = DataTypes.STRING,
                     moneytype = DataTypes.MONEY, datetype = DataTypes.DATE, float1type = DataTypes.DOUBLE;
}
