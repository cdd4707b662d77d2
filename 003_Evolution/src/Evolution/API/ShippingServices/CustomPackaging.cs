/*
 * Holds one custom package definition (id, title, size, machinable flag and container code) as a
 * mutable object that CustomPackagingFactory fills from database rows.
 */
using System;

namespace Evolution.API.ShippingServices
{
  public class CustomPackaging : ICustomPackaging
  {
    private Guid _id;
    private string _name;
    /// <summary>
    /// Dimensions stays null until assigned, so readers must check before use.
    /// </summary>
    private PackageDimensions _dimensions = null;
    private bool _machinable = true;
    private string _containerCode = string.Empty;

    public CustomPackaging(Guid id)
    {
      _id = id;
    }

    #region IPackaging Members
    public Guid Id { get { return _id; } set { _id = value; } }
    public string Name { get { return _name; } set { _name = value; } }
    public PackageDimensions Dimensions { get { return _dimensions; } set { _dimensions = value; } }
    public bool Machinable { get { return _machinable; } set { _machinable = value; } }
    /// <summary>
    /// Assigning null stores an empty string, so ContainerCode never returns null.
    /// </summary>
    public string ContainerCode { get { return _containerCode; } set { _containerCode = value ?? string.Empty; } }
    #endregion
  }
}
