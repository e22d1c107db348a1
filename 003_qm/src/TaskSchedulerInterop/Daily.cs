namespace TaskSchedulerInterop 
{
	// Required in the unmanaged library
	// But, it is marshalled normally so
	// we don't need it.
	internal struct Daily 
	{
		/// <summary>
		/// Sixteen-bit unsigned so the field's size matches the native structure.
		/// </summary>
		public ushort DaysInterval;
	}
}
