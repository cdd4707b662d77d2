/*
 * Internal contract that writes coder properties to a given Stream.
 */
using System.IO;
namespace Evolution.API.IO
{
    interface IWriteCoderProperties
    {
        void WriteCoderProperties(Stream outStream);
    }
}
