/*
 * Collects facts about the machine once, in the static constructor, into static read-only
 * properties. Memory and OS details come from the VisualBasic ComputerInfo class, and the rest
 * from Environment and the current culture. ReportError lists every property by reflection.
 */
using Microsoft.VisualBasic.Devices;
using System;
using System.Globalization;

class SystemInfo {
  static ComputerInfo computerInfo;

  public static string OsFullName { get; }
  public static string OsPlatform { get; }
  public static ulong TotalPhysicalMemory { get; }
  public static ulong AvailablePhysicalMemory { get; }
  public static string OsVersion { get; }
  public static ulong TotalVirtualMemory { get; }
  public static int ProcessorCount { get; }
  public static string CultureName { get; }
  public static string MachineName { get; }
  public static TimeSpan Uptime { get; }

  static SystemInfo() {
    computerInfo = new ComputerInfo();
    OsFullName = computerInfo.OSFullName;
    OsPlatform = computerInfo.OSPlatform;
    TotalPhysicalMemory = computerInfo.TotalPhysicalMemory;
    AvailablePhysicalMemory = computerInfo.AvailablePhysicalMemory;
    OsVersion = computerInfo.OSVersion;
    TotalVirtualMemory = computerInfo.TotalVirtualMemory;
    ProcessorCount = Environment.ProcessorCount;
    CultureName = CultureInfo.CurrentCulture.Name;
    MachineName = Environment.MachineName;
    // TickCount turns negative after about 24.9 days; masking with int.MaxValue keeps it
    // non-negative, so int.MinValue becomes 0.
    Uptime = TimeSpan.FromMilliseconds(Environment.TickCount & int.MaxValue);
  }
}
