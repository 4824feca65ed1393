/*
 * Delegate that takes a direction flag and bytes and returns the transformed bytes.
 */
namespace GooglePlayGames.BasicApi
{
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
