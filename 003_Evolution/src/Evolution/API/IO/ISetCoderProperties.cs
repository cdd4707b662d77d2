/*
 * Internal contract that sets coder properties from a CoderPropID array and an object array.
 */
namespace Evolution.API.IO
{
    interface ISetCoderProperties
    {
        void SetCoderProperties(CoderPropID[] propIDs, object[] properties);
    }
}
