/*
 * Selects a field's Original value (0) or its Current value (1).
 */
namespace Evolution.API.Design
{
    public enum FieldVersion
    {
        Original,
        Current
    }
}
