/*
 * Reads a company division's custom packaging records, or a single record by id, through
 * Database.DataReader on a connection the caller supplies. Each row becomes either a
 * CustomPackaging or an id-to-title entry. The full queries also fetch the owning company's
 * dimensional unit symbol, falling back to 'mm' when the company has none.
 * PackageDimensions.ConvertToSizeUnits turns that symbol into the unit the stored length, width
 * and height are tagged with. Lists come back ordered by title, and each reader is disposed by its
 * using block.
 */
using System.Collections.Generic;
using System.Data;
using Caltanex;

namespace Evolution.API.ShippingServices
{
  public static class CustomPackagingFactory
  {
    public static IList<ICustomPackaging> AllCustomPackaging(System.Guid companyDivisionId, System.Data.IDbConnection conn)
    {
      List<ICustomPackaging> results = new List<ICustomPackaging>();
      using (IDataReader dr = Database.DataReader("SELECT CP.ID, CP.Title, CP.Length, CP.Width, CP.Height, CP.Machinable, ISNULL(Companies.DimensionalUnits, 'mm')AS DimensionalUnits FROM ShippingCustomPackaging CP LEFT OUTER JOIN CompanyDivisions ON CompanyDivisions.ID = CP.CompanyDivisionID LEFT OUTER JOIN Companies ON Companies.ID = CompanyDivisions.CompanyID WHERE CompanyDivisions.ID=@CompanyDivisionID ORDER BY CP.Title", conn, new DBParam[] { new DBParam("CompanyDivisionID", companyDivisionId) }))
      {
        while (dr.Read())
        {
          CustomPackaging p = new CustomPackaging((System.Guid)dr["ID"]);
          p.Name = ConvertEx.ToStringEx(dr["Title"]);
          p.Machinable = ConvertEx.ToBool(dr["Machinable"]);
          // Sizes are kept exactly as stored and only the unit tag comes from the company row. A
          // symbol other than mm, cm, m, in or ft makes ConvertToSizeUnits throw, which ends the
          // whole listing.
          p.Dimensions = new PackageDimensions(PackageDimensions.ConvertToSizeUnits(ConvertEx.ToStringEx(dr["DimensionalUnits"])), ConvertEx.ToDecimal(dr["Length"]), ConvertEx.ToDecimal(dr["Width"]), ConvertEx.ToDecimal(dr["Height"]));

          results.Add(p);
        }
        dr.Close();
      }
      return results;
    }

    public static IDictionary<System.Guid, string> AllCustomPackagingAsLookup(System.Guid companyDivisionId, System.Data.IDbConnection conn)
    {
      Dictionary<System.Guid, string> results = new Dictionary<System.Guid, string>();
      using (IDataReader dr = Database.DataReader("SELECT CP.ID, CP.Title FROM ShippingCustomPackaging CP LEFT OUTER JOIN CompanyDivisions ON CompanyDivisions.ID = CP.CompanyDivisionID LEFT OUTER JOIN Companies ON Companies.ID = CompanyDivisions.CompanyID WHERE CompanyDivisions.ID=@CompanyDivisionID ORDER BY CP.Title", conn, new DBParam[] { new DBParam("CompanyDivisionID", companyDivisionId) }))
      {
        while (dr.Read())
        {
          // Dictionary.Add throws on a repeated key, so every returned ID must be distinct.
          results.Add((System.Guid)dr["ID"], ConvertEx.ToStringEx(dr["Title"]));
        }
        dr.Close();
      }
      return results;
    }
    public static ICustomPackaging Get(System.Guid packagingId, System.Data.IDbConnection conn)
    {
      CustomPackaging p = null;
      using (IDataReader dr = Database.DataReader("SELECT CP.ID, CP.Title, CP.Length, CP.Width, CP.Height, CP.Machinable, ISNULL(Companies.DimensionalUnits, 'mm')AS DimensionalUnits FROM ShippingCustomPackaging CP LEFT OUTER JOIN CompanyDivisions ON CompanyDivisions.ID = CP.CompanyDivisionID LEFT OUTER JOIN Companies ON Companies.ID = CompanyDivisions.CompanyID WHERE CP.ID=@ID ORDER BY CP.Title", conn, new DBParam[] { new DBParam("ID", packagingId) }))
      {
        if (dr.Read())
        {
          p = new CustomPackaging((System.Guid)dr["ID"]);
          p.Name = ConvertEx.ToStringEx(dr["Title"]);
          p.Machinable = ConvertEx.ToBool(dr["Machinable"]);
          p.Dimensions = new PackageDimensions(PackageDimensions.ConvertToSizeUnits(ConvertEx.ToStringEx(dr["DimensionalUnits"])), ConvertEx.ToDecimal(dr["Length"]), ConvertEx.ToDecimal(dr["Width"]), ConvertEx.ToDecimal(dr["Height"]));
        }
        dr.Close();
      }
      // Returns null when no row matches packagingId.
      return p;
    }
  }
}
