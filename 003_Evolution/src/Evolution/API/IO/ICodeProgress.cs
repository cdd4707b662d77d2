/*
 * Receives coding progress as two long counts, inSize and outSize.
 */
namespace Evolution.API.IO
{
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
}
