	[System.Flags]
	public enum tk2dTileFlags
	{
		None = 0,
		/// <summary>
		/// The flags sit in the high byte and can be combined with a value stored in the low bits.
		/// </summary>
		FlipX = 0x01000000, // Flip around X (horizontal), before rotation
		FlipY = 0x02000000, // Flip around Y (vertical), before rotation.
		Rot90 = 0x04000000, // Rotate 90 degrees clockwise after flipping
	}
