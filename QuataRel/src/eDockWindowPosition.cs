namespace QuataRel
{
   /// <summary>
   /// The sides a dock window can stand on, as DockWindows.GetForm takes them to find the window
   /// docked there.
   /// </summary>
   public enum eDockWindowPosition
   {
      dwpLeft = 0,
      dwpTop = 1,
      dwpRight = 2,
      dwpBottom = 3,
   }
}
