/*
 * Lists four read modes: read data, update timestamps, offset timestamps, or read pre-buffers.
 */
namespace RXD.Base
{
	public enum ReadLogic { ReadData, UpdateTimestamps, OffsetTimestamps, ReadPreBuffers }
}
