/*
 * Writes a sequence of Ethernet and event frames into a new pcapng file and opens pcapng files for
 * reading. WritePcapNg settles the link frame type, fixes one reference time and writes the
 * section header. Before the first frame it writes the interface description, then one enhanced
 * packet or custom block per frame, adding each block's size to ByteCounter. Failures are recorded
 * in the cookie and the error log instead of being thrown, and the result reports whether the
 * cookie holds no error messages. InitializeReader opens a shared-read BinaryReader that the
 * manager keeps and releases in Dispose.
 */
using System.Collections;
using System.Diagnostics;
using System.Security.Principal;
using System.Text;
using System.Threading;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.Services.ErrorService;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.Internal;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Properties;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.PCAPNG
{
  internal class PcapngManager : IDisposable
  {
    #region private properties
    public string sourceFile { get; private set; }
    public BinaryReader reader {get; private set;}
    #endregion

    #region constructor
    public PcapngManager()
    {
      ByteCounter = 0;
      IdentCounter = 0;
      this.Interfaces = new Hashtable();
      // default when no Ethernet frame tells the frame type (e.g. only events are written)
      FrameType = EthernetApiFrameType.EthernetFrameWithoutFcs;
    }
    #endregion

    #region public functions
    public bool WritePcapNg(string fileName, IEnumerable<IGenericLogFileLineContainer> frameItems, LogFileCookie writeCookie, bool externalDataSource, CancellationToken token)
    {
      sourceFile = fileName;

      //open file stream and create a writer
      try
      {
        // FileMode.Create replaces an existing file. The writer and its stream close when the
        // using block ends, including on early return or exception, and whatever was already
        // written stays in the file.
        using (BinaryWriter writer = new BinaryWriter(File.Open(sourceFile, System.IO.FileMode.Create), new UTF8Encoding(false)))
        {
          //determine frame type (default = ethernet w/o vlan) from provided ethernet frames
          if ((writeCookie.EthAdapterCapabilities != null) && (writeCookie.EthAdapterCapabilities.SupportedFrameTypes != EthernetApiFrameType.Unknown))
          {
            FrameType = writeCookie.EthAdapterCapabilities.SupportedFrameTypes;
          }
          else
          {
            // frameItems is enumerated by Count, by this loop and again below, so it must yield
            // the same frames each time. If nothing here sets FrameType, it keeps its value from
            // earlier calls on this instance.
            if (frameItems.Count() > 0)
            {
              foreach (IGenericLogFileLineContainer frame in frameItems)
              {
                //abort if requested
                token.ThrowIfCancellationRequested();

                // The first Ethernet frame found sets the frame type for the whole file.
                if (frame.ContainsBusData(BusType.ETH))
                {
                  FrameType = frame.EthDatagram.FrameType;

                  break;
                }
              }
            }
          }

          #region write blocks to file
          //set the reference time for all block creation
          ReferenceTime = GetReferenceTime();
            
          //always write a sectionheader block
          //reset counter
          ByteCounter = 0;
          // ByteCounter restarts at zero for each file and then sums the sizes returned by each
          // block writer.
          ByteCounter+=WriteSectionHeader(writer);

          //write all other blocks for each frame
          bool interfaceDescriptionWritten = false;
          foreach (IGenericLogFileLineContainer frame in frameItems)
          {
            //abort if requested
            token.ThrowIfCancellationRequested();

            //set interface description depending on found frame type, when first iteration finishes
            if (!interfaceDescriptionWritten)
            {
              // The interface description is written when the first frame arrives, so an empty
              // sequence produces a file that holds only the section header.
              interfaceDescriptionWritten = true;
              int noOfBytesWritten = WriteInterfaceDescription(writer);
              if (noOfBytesWritten != 0)
              {
                ByteCounter += noOfBytesWritten;
              }
              else
              {
                writeCookie.AddErrorMessage(Resource.AnErrorOccurredWhileWritingTheInterfaceNoFrameTypeInformationIsAvailable, LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
                BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogFile((int)errorIdEnum.CouldNotWritePcap, Severity.Error, Resource.AnErrorOccurredWhileWritingTheInterfaceNoFrameTypeInformationIsAvailable);
                // Returning here stops writing after the section header; the using block still
                // closes the file.
                return false;
              }
            }
            
            //write either EPB for ethernet frames or custom block for event frames
            if (frame != null)
            {
              // A null frame still triggers the interface description above but writes no block.
              // Frames with neither Ethernet nor event data are skipped as well.
              if (frame.ContainsBusData(BusType.ETH))
              {
                ByteCounter += EnhancedPacketBlock.Write(writer, frame, externalDataSource ? 0 : ReferenceTime, externalDataSource);
              }
              else if (frame.ContainsEventData)
              {
                ByteCounter += CustomBlock.Write(writer, frame);
              }
            }
          }
          #endregion
        }
      }
      catch (IOException ioEx)
      {
        // The low 16 bits of HResult hold the Win32 error code.
        int win32Error = (ioEx.HResult & 0XFFFF);    // get win32 error (decimal)

        if (win32Error == 39 ||   // ERROR_HANDLE_DISK_FULL
            win32Error == 112) // ERROR_DISK_FULL
        {
          writeCookie.AddErrorMessage(string.Format(Properties.Resource.WritePcpngException, ioEx.Message),
                                                              LogFileCookie.LogFileCookieErrorEnum.DISK_FULL);
          BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogFile((int)errorIdEnum.CouldNotWritePcap,
                                                                                Severity.Error,
                                                                                string.Format(Properties.Resource.WritePcpngException,
                                                                                              ioEx.Message));
        }
        else
        {
          writeCookie.AddErrorMessage(string.Format(Properties.Resource.WritePcpngException, ioEx.Message),
                                                              LogFileCookie.LogFileCookieErrorEnum.IO_ERROR);
          BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogFile((int)errorIdEnum.CouldNotWritePcap,
                                                                                Severity.Error,
                                                                                string.Format(Properties.Resource.WritePcpngException, ioEx.Message));
        }
      }
      catch (Exception ex)
      {
        // Cancellation arrives here as OperationCanceledException, so it is recorded as an
        // internal error and the method returns false.
        writeCookie.AddErrorMessage(string.Format(Properties.Resource.WritePcpngException, ex.Message),
                                                              LogFileCookie.LogFileCookieErrorEnum.INTERNAL_ERROR);
        BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogFile((int)errorIdEnum.CouldNotWritePcap,
                                                                              Severity.Error,
                                                                              string.Format(Properties.Resource.WritePcpngException, ex.Message));
      }
      // Error messages already in the cookie before this call also make the result false.
      return writeCookie.ErrorMessages.Count == 0;
    }

    public bool InitializeReader(LogFileCookie readCookie, ref BinaryReader binaryReader)
    {
      try
      {
        sourceFile = readCookie.LogFilePath;

        //Create a stream reader bound to the loaded input file
        InitializeReadStream();
        // The caller receives the same reader that the manager holds. Disposing the manager closes
        // it, so the caller must not use it after that.
        binaryReader = reader;
      }
      catch (Exception ex)
      {
        readCookie.AddErrorMessage("Read PCAPNG exception: " + ex.Message, LogFileCookie.LogFileCookieErrorEnum.COULD_NOT_READ_LOGFILE);
        BusNavigatorServiceProvider.GetService<IErrorMessageService>().AddToLogFile((int)errorIdEnum.CouldNotReadPcap,
                                                                              Severity.Error,
                                                                              string.Format("{0}", ex.Message));
      }

      return readCookie.ErrorMessages.Count == 0;
    }

    private int WriteSectionHeader(BinaryWriter streamWriter)
    {
      return SectionHeaderBlock.Write(streamWriter);
    }
    
    public void Dispose()
    {
      //close reader/writer
      if (reader != null)
      {
        reader.Dispose();
      }
    }    

    private void InitializeReadStream()
    {
      // FileShare.Read lets other processes read the file while it is open, but not write to it.
      reader = new BinaryReader(File.Open(sourceFile, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read), new UTF8Encoding(false));
    }
    #endregion

    #region private functions
    private int WriteInterfaceDescription(BinaryWriter streamWriter)
    {
      return InterfaceDescriptionBlock.Write(streamWriter, FrameType);
    }

    private int WriteEnhancedPacketBlock(IGenericLogFileLineContainer frame, BinaryWriter streamWriter)
    {
      return EnhancedPacketBlock.Write(streamWriter, frame, ReferenceTime, true);//path where external one is used
    }

    public ulong GetReferenceTime()
    {
      //current time since 1970 minus the system up time
      PerformanceCounter stopWatchTime = new PerformanceCounter("System", "System Up Time");
      // The first NextValue result is discarded; the second supplies the uptime in seconds used
      // below.
      stopWatchTime.NextValue();
     
      // Takes milliseconds since the Unix epoch, subtracts the uptime and scales by 100000. For
      // example, 1000000 ms since the epoch and 200 s of uptime give (1000000 - 200000) * 100000 =
      // 80000000000.
      return (ulong)((DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds - TimeSpan.FromSeconds(stopWatchTime.NextValue()).TotalMilliseconds) * 100000);
    }
    #endregion

    #region  private properties
    //position of byte read for file
    public long ByteCounter { get; private set; }
    //counter for written blocks
    public long IdentCounter { get; private set; }    
    //reference time calculated once for all related pcapng blocks
    public UInt64 ReferenceTime { get; set; }
    //sectionheader per file - mandatory if more than one section (later function WriteSectionHeader(), filestream)
    public SectionHeaderBlock? SectionHeader {get; set;} //only supported values in "Linktype" currently: DLT_EN10MB (IEEE 802.3 Ethernet)  					 				
    //interface per frame type
    public Hashtable Interfaces { get; set; } //only 1 interface needed as long as framepayload is ethernet
    public EthernetApiFrameType FrameType { get; set; }
    #endregion
  }
}
