namespace Zalvalor
{
    /// <summary>
    /// Single entry of the logger's HSL memory
    /// </summary>
    class HSLog
    {
        public ushort iMeasure;
        public ushort iExcursion;
        public ushort rawTemp;
    }
}
