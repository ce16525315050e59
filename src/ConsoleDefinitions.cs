/*
 * Declares console log severity levels, ordered Debug to Fatal, and console menu sections.
 */
using System.Diagnostics;

public enum ConsoleLevel {
  Debug = 0,  
  Info = 1,  
  Warn = 2,
  Error = 3,
  Fatal = 4,
}

public enum ConsoleMenu {
  Channels = 0,  
  Levels = 1,  
  Search = 2,
  Menu = 3,
  Hide = 4,
}
