/*
 * Internal contract that configures a decoder from a raw byte array.
 */
namespace Evolution.API.IO
{
    interface ISetDecoderProperties
    {
        void SetDecoderProperties(byte[] properties);
    }
}
