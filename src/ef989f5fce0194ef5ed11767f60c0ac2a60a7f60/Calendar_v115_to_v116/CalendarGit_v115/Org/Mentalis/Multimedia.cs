/*
 * Lists playback states; by declaration order, default(StatusInfo) is Playing.
 */
namespace Org.Mentalis.Multimedia
{
	public enum StatusInfo
	{
		Playing,
		Paused,
		Stopped,
		Unknown
	}
}
