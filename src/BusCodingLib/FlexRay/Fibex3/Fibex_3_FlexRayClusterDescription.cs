using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    /// <summary>
    /// This class contains the complete metaModel of a given FIBEX file. 
    /// </summary>
    public class Fibex_3_FlexRayClusterDescription : IFlexRayClusterDescription, IFlexRayClusterXMLObjects
    {
        #region Methods for clusters ------------------------------------------
        /// <summary>
        /// Create a new <see cref="Fibex_3_FlexRayClusterDescription"/>.
        /// </summary>
        private Fibex_3_FlexRayClusterDescription()
        {
        }

        /// <summary>
        /// Creates a <see cref="Fibex_3_FlexRayClusterDescription"/> and 
        /// reads in the <i>fibex.xml</i> file.
        /// </summary>
        /// <param name="fibexXMLFileName">The path to the <i>fibex.xml</i> file.</param>
        /// <param name="clusterID_">Identifier of the cluster selected from
        /// the database.</param>
        public Fibex_3_FlexRayClusterDescription(string fibexXMLFileName, string clusterID_)
        {
            // Precondition: the file must hold at least one CLUSTER whose ID equals clusterID_;
            // otherwise clusterID stays null and the first dictionary lookup in init throws.
            this.fibexXMLFileName = fibexXMLFileName;
            StreamReader sr = new StreamReader(fibexXMLFileName);

            // Reading in the FIBEX file into memory. 
            System.Xml.Serialization.XmlSerializer.GetXmlSerializerAssemblyName(typeof(FIBEX));
            // The whole document is deserialized into memory at once and kept, so that
            // ShallowCopyForOtherCluster can index another cluster of it.
            XmlSerializer serializer = new XmlSerializer(typeof(FIBEX));
            fibexXML = (FIBEX)serializer.Deserialize(sr);
            sr.Close();

            clusterDict = new Dictionary<string, CLUSTERTYPE2>();

            // list all clusters
            for (int i = 0; i < (fibexXML.ELEMENTS.CLUSTERS.CLUSTER.Count); i++)
            {
                CLUSTERTYPE2 cluster = fibexXML.ELEMENTS.CLUSTERS.CLUSTER[i] as CLUSTERTYPE2;

                // Clusters of other buses (CAN, LIN, ...) are left out.
                if (cluster == null)
                {
                    continue;
                }

                // Cluster IDs must be unique in the file, since Dictionary.Add throws on a
                // duplicate key.
                clusterDict.Add(cluster.ID, cluster);

                // Every cluster is indexed, but only the one whose ID matches is selected; all
                // later lookups and init work on that cluster alone.
                if (cluster.ID == clusterID_)
                {
                    clusterID = cluster.ID;
                }
            }

            // PROJECT must be present in the file; its ID is stored for the summary written by
            // init.
            projectID = fibexXML.PROJECT.ID;


            // init must run after clusterID is set, because it reads the channel references of the
            // selected cluster.
            init(fibexXML);
        }


        /// <summary>
        /// Creates a <see cref="Fibex_3_FlexRayClusterDescription"/> and 
        /// reads in the <i>fibex.xml</i> file.
        /// </summary>
        /// <param name="fibexXMLFileName">The path to the <i>fibex.xml</i> file.</param>
        /// <param name="clusterIndex">Index of the cluster selected from
        /// the database.</param>
        public Fibex_3_FlexRayClusterDescription(string fibexXMLFileName, int clusterIndex)
        {
            // Precondition: clusterIndex must be a zero-based position in CLUSTERS/CLUSTER; an
            // index outside the list leaves clusterID null and init then throws at its first
            // lookup.
            this.fibexXMLFileName = fibexXMLFileName;
            StreamReader sr = new StreamReader(fibexXMLFileName);

            // Reading in the FIBEX file into memory. 
            System.Xml.Serialization.XmlSerializer.GetXmlSerializerAssemblyName(typeof(FIBEX));
            XmlSerializer serializer = new XmlSerializer(typeof(FIBEX));
            fibexXML = (FIBEX)serializer.Deserialize(sr);
            sr.Close();

            clusterDict = new Dictionary<string, CLUSTERTYPE2>();

            // list all clusters
            for (int i = 0; i < (fibexXML.ELEMENTS.CLUSTERS.CLUSTER.Count); i++)
            {
                CLUSTERTYPE2 cluster = fibexXML.ELEMENTS.CLUSTERS.CLUSTER[i] as CLUSTERTYPE2;

                // Clusters of other buses (CAN, LIN, ...) are left out.
                if (cluster == null)
                {
                    continue;
                }

                // Cluster IDs must be unique in the file, since Dictionary.Add throws on a
                // duplicate key.
                clusterDict.Add(cluster.ID, cluster);

                // Selection goes by document order, so clusterIndex 0 picks the first CLUSTER
                // element written in the file.
                if (i == clusterIndex)
                {
                    clusterID = cluster.ID;
                }
            }

            projectID = fibexXML.PROJECT.ID;


            init(fibexXML);
        }

        #region IFlexRayClusterDescription Members

        /// <summary>
        /// Returns a reference to the list containing warning messages from the
        /// parsing process.
        /// </summary>
        public List<string> WarningStack
        {
            get
            {
                // The live list is returned, so entries a caller adds or removes change what this
                // instance reports.
                return warningStack;
            }
        }


        /// <summary>
        /// Returns a reference to the list containing an overview of MSR and
        /// FIBEX elements parsed.
        /// </summary>
        public List<string> CallStack
        {
            get
            {
                // The live list is returned; each accessor call appends to it, so it grows for the
                // whole lifetime of the instance.
                return callStack;
            }
        }


        /// <summary>
        /// Returns a reference to the list containing optional additional
        /// information.
        /// </summary>
        public List<string> InfoStack
        {
            get
            {
                // The live list is returned; init has already filled it with the cluster summary.
                return infoStack;
            }
        }


        /// <summary>
        /// The complete path to the <i>fibex.xml</i> file.
        /// </summary>
        public string FibexXMLFileName { get { return fibexXMLFileName; } }


        /// <summary>
        /// Project identifier.
        /// </summary>
        public string ProjectID { get { return projectID; } }


        /// <summary>
        /// Cluster identifier.
        /// </summary>
        public string ClusterID { get { return clusterID; } }


        #region Methods for pdus ----------------------------------------------
        /// <summary>
        /// Bit counting direction of Motorola byte order principle.
        /// </summary>
        /// <returns>BitCountingType.MonotoneMSB if bit counting is monotone MSB,
        /// BitCountingType.SawtoothMSB if sawtooth MSB or
        /// BitCountingType.Unkown if no if the bitCountingDirection is not
        /// FIBEX 3 conform.</returns>
        public BitCountingType GetBitCountingForPDUInFRAME_AUX()
        {
            // Every access is logged, including the one made indirectly through
            // GetCLUSTERType_IS_HIGHLOWBITORDER below.
            CallStack.Add(
                    string.Format("ELEMENTS.CLUSTERS.CLUSTER[{0}].BITCOUNTINGPOLICY",
                    clusterID));
            CLUSTERTYPE2 cluster = clusterDict[clusterID];

            BITCOUNTINGPOLICY bitCountingDirection = cluster.BITCOUNTINGPOLICY;
            bool isHighLowBitOrder =
                GetCLUSTERType_IS_HIGHLOWBITORDER();

            // Mapping: SAWTOOTH with high-low bit order gives SawtoothMSB, SAWTOOTH without it
            // gives SawtoothLSB; any other policy gives MonotoneMSB for high-low and MonotoneLSB
            // otherwise.
            if (BITCOUNTINGPOLICY.SAWTOOTH == bitCountingDirection)
            {
                if (isHighLowBitOrder)
                {
                    return BitCountingType.SawtoothMSB;
                }
                else
                {
                    return BitCountingType.SawtoothLSB;
                }
            }

            // Any policy other than SAWTOOTH is treated as monotone; no Unknown value is ever
            // returned.
            if (isHighLowBitOrder)
            {
                return BitCountingType.MonotoneMSB;
            }
            else
            {
                return BitCountingType.MonotoneLSB;
            }
        }


        /// <summary>
        /// Bit counting direction of Intel byte order principle.
        /// </summary>
        /// <returns>BitCountingType.MonotoneLSB or BitCountingType.SawtoothLSB
        /// </returns>
        public BitCountingType GetBitCountingForDataInPDU_AUX(bool isHighLowByteOrder)
        {
            // Unlike the frame variant, the byte order comes from the caller and not from the
            // cluster's ISHIGHLOWBITORDER.
            CallStack.Add(
                    string.Format("ELEMENTS.CLUSTERS.CLUSTER[{0}].BITCOUNTINGPOLICY",
                    clusterID));
            CLUSTERTYPE2 cluster = clusterDict[clusterID];

            BITCOUNTINGPOLICY bitCountingDirection = cluster.BITCOUNTINGPOLICY;

            // Mapping: SAWTOOTH gives SawtoothMSB for high-low byte order and SawtoothLSB
            // otherwise; any other policy gives MonotoneMSB or MonotoneLSB the same way.
            if (BITCOUNTINGPOLICY.SAWTOOTH == bitCountingDirection)
            {
                if (!isHighLowByteOrder)
                {
                    return BitCountingType.SawtoothLSB;
                }
                else
                {
                    return BitCountingType.SawtoothMSB;
                }
            }

            if (!isHighLowByteOrder)
            {
                return BitCountingType.MonotoneLSB;
            }
            else
            {
                return BitCountingType.MonotoneMSB;
            }
        }

        #endregion
        #endregion


        #endregion


        #region Methods for clusters

        /// <summary>
        /// <i>GetNumClusters</i> returns the number of <i>CLUSTER</i> elements in 
        /// the <i>FIBEX</i> file.
        /// </summary>
        public byte GetNumClusters
        {
            get
            {
                // The count is truncated to a byte, so 256 clusters would report 0.
                return (byte)clusterDict.Count;
            }
        }


        /// <summary>
        /// </summary>
        /// <returns>
        /// The time of a slot in microseconds after the offset correction 
        /// procedure took place.
        /// </returns>
        public ushort GetCLUSTERType_Slot_µs_AUX()
        {
            // MACROTICK is read from the cluster unrounded (it may be fractional, e.g. 1.375 µs);
            // the accessor below only logs the read of STATICSLOT.
            CLUSTERTYPE2 cluster = clusterDict[clusterID];

            float macrotickMicSec = cluster.MACROTICK;

            ushort staticSlotMacroticks = GetCLUSTERType_STATICSLOT();

            // The product is rounded to int and then truncated to 16 bits in an unchecked
            // context. Example: MACROTICK 1.375 and STATICSLOT 24 give 33, while 1000 and 100 give
            // 100000, which becomes 34464.
            return (ushort)(int)Math.Round(macrotickMicSec * staticSlotMacroticks);
        }


        #region SHORTNAME

        /// <summary>
        /// Method used to access attribute <i>SHORTNAME</i> of the 
        /// <i>CLUSTER</i> element.
        /// </summary>
        /// <returns>
        /// Returns <i>CLUSTER/SHORTNAME</i> from the <i>FIBEX</i> file.
        /// </returns>
        public string GetCLUSTERType_SHORTNAME()
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.CLUSTERS.CLUSTER[{0}].SHORTNAME",
                    clusterID));

            CLUSTERTYPE2 cluster = clusterDict[clusterID];

            return cluster.SHORTNAME;
        }

        #endregion


        /// <summary>
        /// Method used to access attribute <i>MACROTICK</i> of the 
        /// <i>CLUSTER</i> element. The attribute is the cycle time in 
        /// microseconds.
        /// </summary>
        /// <returns>
        /// Returns <i>CLUSTER/MACROTICK</i> from the <i>FIBEX</i> file.
        /// </returns>
        public ushort GetCLUSTERType_MACROTICK()
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.CLUSTERS.CLUSTER[{0}].MACROTICK",
                    clusterID));

            CLUSTERTYPE2 cluster = clusterDict[clusterID];

            // MACROTICK is narrowed to ushort; values above 65535 keep only their low 16 bits.
            return (ushort)cluster.MACROTICK;
        }


        /// <summary>
        /// Method used to access attribute <i>STATICSLOT</i> of the 
        /// <i>CLUSTER</i> element.
        /// </summary>
        /// <returns>
        /// Returns <i>CLUSTER/STATICSLOT</i> from the <i>FIBEX</i> file.
        /// </returns>
        public ushort GetCLUSTERType_STATICSLOT()
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.CLUSTERS.CLUSTER[{0}].STATICSLOT",
                    clusterID));

            CLUSTERTYPE2 cluster = clusterDict[clusterID];

            return cluster.STATICSLOT;
        }


        /// <summary>
        /// Method used to access attribute <i>ISHIGHLOWBITORDER</i> of the 
        /// <i>CLUSTER</i> element. This element is the bit counting directive
        /// on a bit level.
        /// </summary>
        /// <returns>
        /// Returns <i>CLUSTER/ISHIGHLOWBITORDER</i> from the <i>FIBEX</i> file.
        /// </returns>
        public bool GetCLUSTERType_IS_HIGHLOWBITORDER()
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.CLUSTERS.CLUSTER[{0}].ISHIGHLOWBITORDER",
                    clusterID));

            CLUSTERTYPE2 cluster = clusterDict[clusterID];

            return cluster.ISHIGHLOWBITORDER;
        }


        /// <summary>
        /// Method used to access attribute <i>NUMBEROFSTATICSLOTS</i> of the 
        /// <i>CLUSTER</i> element.
        /// </summary>
        /// <returns>
        /// Returns <i>CLUSTER/NUMBEROFSTATICSLOTS</i> from the <i>FIBEX</i> file.
        /// </returns>
        public ushort GetCLUSTERType_NUMBEROFSTATICSLOTS()
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.CLUSTERS.CLUSTER[{0}].NUMBEROFSTATICSLOTS",
                    clusterID));

            CLUSTERTYPE2 cluster = clusterDict[clusterID];

            return cluster.NUMBEROFSTATICSLOTS;
        }


        /// <summary>
        /// Method used to access attribute <i>CYCLE</i> of the 
        /// <i>CLUSTER</i> element.
        /// </summary>
        /// <returns>
        /// Returns <i>CLUSTER/CYCLE</i> from the <i>FIBEX</i> file.
        /// </returns>
        public ushort GetCLUSTERType_CYCLE()
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.CLUSTERS.CLUSTER[{0}].CYCLE",
                    clusterID));

            CLUSTERTYPE2 cluster = clusterDict[clusterID];

            return cluster.CYCLE;
        }


        /// <summary>
        /// Method used to access attribute <i>PAYLOADLENGTHSTATIC</i> of the 
        /// <i>CLUSTER</i> element.
        /// </summary>
        /// <returns>
        ///  Returns <i>CLUSTER/PAYLOADLENGTHSTATIC</i> from the <i>FIBEX</i> file.
        /// </returns>
        public byte GetCLUSTERType_PAYLOADLENGTHSTATIC()
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.CLUSTERS.CLUSTER[{0}].PAYLOADLENGTHSTATIC",
                    clusterID));

            CLUSTERTYPE2 cluster = clusterDict[clusterID];

            return cluster.PAYLOADLENGTHSTATIC;
        }

        #endregion


        #region Methods for channels

        /// <summary>
        /// Method used to access attribute <i>FLEXRAYCHANNELNAME</i> of the 
        /// <i>CHANNEL</i> element.
        /// </summary>
        /// <param name="channelID">
        /// The attribute is accessed through the attribute value of
        /// <i>ID</i>.
        /// </param>
        /// <returns>
        /// Returns <i>CHANNEL/FLEXRAYCHANNELNAME</i> from the 
        /// <i>FIBEX</i> file.
        /// </returns> 
        public FlxChannelType GetCHANNELType(string channelID)
        {
            // The channel must be indexed by init, which only keeps channels referenced by the
            // selected cluster; other IDs throw KeyNotFoundException.
            return (Fibex2FlxChannelEnum(channelDict[channelID].FLEXRAYCHANNELNAME));
        }


        /// <summary>
        /// Method used to access the attribute value of <i>IDREF</i> of the
        /// last <i>CHANNEL</i> elements in <i>CHANNELREFS</i> belonging to the
        /// current <i>CLUSTER</i> element.
        /// </summary>
        /// <returns>
        /// Returns a list with all <i>CHANNELREFS/CHANNELREF/ID</i> attribute
        /// values from the <i>FIBEX</i> file.
        /// </returns>
        public List<string> GetCHANNELType_REFS()
        {
            // Returns a copy of the keys, so the caller may change the list freely. The order
            // follows the dictionary, not the document.
            return new List<string>(channelDict.Keys);
        }

        #endregion


        #region Methods for ecus

        /// <summary>
        /// Method used to access the attribute values of <i>ID</i> of the
        /// <i>ECU</i> elements.
        /// </summary>
        /// <returns>
        /// Returns a list with all attribute values from <i>ECUS/ECU/ID</i> from 
        /// the <i>FIBEX</i> file.
        /// </returns>
        public List<string> GetECUType_REFs()
        {
            // Only ECUs with at least one connector on a channel of the selected cluster are
            // listed, since init indexes no others.
            return new List<string>(ecuTypeDict.Keys);
        }


        /// <summary>
        /// Method used to access attribute <i>SHORTNAME</i> of the 
        /// <i>ECU</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <returns>
        /// Returns <i>ECUS/ECU/SHORTNAME</i> from the <i>FIBEX</i> file.
        /// </returns>
        public string GetECUType_SHORTNAME(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.ECUS.ECU[{0}].SHORTNAME",
                    idRef));

            // The ECU must be indexed by init; an ECU not connected to the selected cluster throws
            // KeyNotFoundException.
            ECUTYPE ecu = ecuTypeDict[idRef];

            return ecu.SHORTNAME;
        }


        /// <summary>
        /// Method used to access attribute values of the <i>CONTROLLER</i> 
        /// elements of the 
        /// <i>ECUS/ECU/CONTROLLERS/CONTROLLER/IDREF</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <returns>
        /// Returns a list with all <i>ECUS/ECU/CONTROLLERS/CONTROLLER/IDREF</i>
        /// attribute values listed in a list from the <i>FIBEX</i>
        /// file.
        /// </returns>
        public List<string> GetECUType_CONTROLLER_REFs(string idRef)
        {
            ECUTYPE ecu = ecuTypeDict[idRef];

            List<string> listRefs = new List<string>();

            // The IDs are returned in the order the controllers appear in the ECU element.
            foreach (CONTROLLERTYPE1 controller
                in ecu.CONTROLLERS.OfType<CONTROLLERTYPE1>())
            {
                CallStack.Add(string.Format(
                    "ELEMENTS.ECUS.ECU[{0}].CONTROLLERS[{1}].ID",
                    idRef,
                    controller.ID));
                listRefs.Add(controller.ID);
            }
            return listRefs;
        }


        #region Controller types
        /// <summary>
        /// Method used to access attribute <i>SHORTNAME</i> 
        /// of the <i>CONTROLLER</i> type.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <returns>
        /// Returns <i>ELEMENTS/CONTROLLERS/CONTROLLER[@ID="idRef"]/SHORTNAME</i>
        /// from the <i>FIBEX</i> file.
        /// </returns>
        public string GetControllerType_SHORTNAME(string idRef)
        {
            // Controllers are indexed only for ECUs connected to the selected cluster.
            CONTROLLERTYPE1 controller = controllerTypeDict[idRef];

            return controller.SHORTNAME;
        }
        #endregion

        #endregion


        #region Methods for frame triggerings

        /// <summary>
        /// Method used to access attribute value of <i>IDREF</i>
        /// of the <i>FRAME</i> element of the 
        /// <i>FRAME/IDREF</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/FRAME-TRIGGERING</i>
        /// element.</param>
        /// <param name="channelID">Identifies the channel ID.</param>
        /// <returns>
        /// Returns the attribute value <i>FRAME/IDREF</i> from the 
        /// <i>FIBEX</i> file.
        /// </returns>
        public string GetFRAMETRIGGERINGType_FRAMEREF(
            string idRef,
            string channelID)
        {
            // Keys are channel ID, an underscore and the triggering ID, as built in init.
            return frameTriggeringDict[channelID + "_" + idRef].FRAMEREF.IDREF;
        }


        /// <summary>
        /// Method used to access wild card attribute our element values of
        /// <i>FRAME-TRIGGERING/ID</i> elements.
        /// </summary>
        /// <param name="channelID">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/FRAME-TRIGGERING</i>
        /// element.</param>
        /// <returns>
        /// Returns a list with all attribute value of 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/FRAME-TRIGGERING[@ID]</i>
        /// from the <i>FIBEX</i> file.
        /// </returns>
        public List<string> GetCHANNEL_FRAMETRIGGERINGType_REFS(string channelID)
        {
            CHANNELTYPE2 channel = channelDict[channelID];

            List<string> listRefs = new List<string>();

            // Lists every triggering of the channel, as init indexes them all.
            for (int j = 0; j < channel.FRAMETRIGGERINGS.Count; j++)
            {
                FRAMETRIGGERINGTYPE frameTrig = channel.FRAMETRIGGERINGS[j];

                // The logged index is the position within FRAMETRIGGERINGS, not the triggering ID.
                CallStack.Add(string.Format(
                    "ELEMENTS.CLUSTERS.CHANNEL[{0}].FRAMETRIGGERINGS[{1}].ID",
                    channelID,
                    j));

                listRefs.Add(frameTrig.ID);
            }

            return listRefs;
        }


        /// <summary>
        /// Method used to find the highest used slotID of the
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID</i> element.
        /// </summary>
        /// <param name="channelID">The attribute is accessed 
        /// through the attribute value of reference attribute <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID</i> element.</param>
        /// <returns>
        /// Returns the highest used slot base on the data listed in the
        /// <i>CHANNEL//FRAME-TRIGGERINGS/ID</i> element.
        /// </returns>
        public ushort GetCHANNEL_FRAMETRIGGERINGType_MaxUsedSlot(string channelID)
        {
            CHANNELTYPE2 channel = channelDict[channelID];
            // Returns 0 when the channel has no frame triggerings.
            List<string> frameTrigs = GetCHANNEL_FRAMETRIGGERINGType_REFS(channelID);
            ushort maxSlot = 0;

            // Go through all frame triggerings.
            // For those with schedulingType ABSOLUTE get the maximum used
            // slot.
            foreach (string frameTrig in frameTrigs)
            {
                FRAMETRIGGERINGTYPE frameTriggering =
                    frameTriggeringDict[channelID + "_" + frameTrig];

                for (int j = 0; j < getAbsSchedTimings(frameTriggering.ID, channelID).Count; j++)
                {
                    ushort slotID = 0;
                    bool choiceCycleCount = false;
                    short cycleCounter = 0;
                    short basecycle = 0;
                    short cycleRep = 0;
                    // Only the slot ID is used here; the other outputs are required by the
                    // helper's signature.
                    timingHelper(
                        frameTriggering.ID,
                        channelID,
                        j,
                        out slotID,
                        out choiceCycleCount,
                        out cycleCounter,
                        out basecycle,
                        out cycleRep);

                    // Keeps the largest slot seen; with slots 3, 17 and 9 the result is 17.
                    if (slotID > maxSlot)
                    {
                        maxSlot = slotID;
                    }
                }

            }

            return maxSlot;
        }


        /// <summary>
        /// Method used to access wild card attribute our element value
        /// for the <timingIndex>nth TIMING</timingIndex> of the 
        /// <i>FRAME-TRIGGERING</i> element.
        /// </summary>
        /// <param name="idRef">The <i>FRAME-TRIGGERING/ID</i> attribute is accessed
        /// through the attribute value of <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/FRAME-TRIGGERING</i>
        /// element.</param>
        /// <param name="channelID">The wild card attribute is accessed 
        /// through the attribute value of reference attribute <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID</i> element.</param>
        /// <param name="timingIndex">Index specifying the timing entry of the framer
        /// triggering.</param>
        /// <returns>
        /// True if the timing <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID[@TIMINGS[timingIndex]</i>
        /// uses a cycle counter, false otherwise.
        /// </returns>
        public bool GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_USES_CYCLECOUNTER(
            string idRef,
            string channelID,
            int timingIndex)
        {
            ushort slotID = 0;
            bool choiceCycleCount = false;
            short cycleCounter = 0;
            short basecycle = 0;
            short cycleRep = 0;
            // timingIndex counts only absolutely scheduled timings, so index 0 is the first
            // ABSOLUTELYSCHEDULEDTIMINGTYPE entry, whatever timings come before it.
            timingHelper(
                idRef,
                channelID,
                timingIndex,
                out slotID,
                out choiceCycleCount,
                out cycleCounter,
                out basecycle,
                out cycleRep);

            // True only when the timing carries a CYCLECOUNTER item; in that case cycleCounter
            // holds its value, otherwise it is 0.
            return choiceCycleCount;
        }


        /// <summary>
        /// Method used to access wild card attribute our element value
        /// for the <timingIndex>nth TIMING</timingIndex> of the 
        /// <i>FRAME-TRIGGERING</i> element.
        /// </summary>
        /// <param name="idRef">The <i>FRAME-TRIGGERING/ID</i> attribute is accessed
        /// through the attribute value of <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/FRAME-TRIGGERING</i>
        /// element.</param>
        /// <param name="channelID">The wild card attribute is accessed 
        /// through the attribute value of reference attribute <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID</i> element.</param>
        /// <param name="timingIndex">Index specifying the timing entry of the framer
        /// triggering.</param>
        /// <returns>
        /// Value of attribute <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID[@TIMINGS[timingIndex]/CycleCounter</i>.
        /// </returns>
        public short GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_CYCLECOUNTER(
            string idRef,
            string channelID,
            int timingIndex)
        {
            ushort slotID = 0;
            bool choiceCycleCount = false;
            short cycleCounter = 0;
            short basecycle = 0;
            short cycleRep = 0;
            timingHelper(
                idRef,
                channelID,
                timingIndex,
                out slotID,
                out choiceCycleCount,
                out cycleCounter,
                out basecycle,
                out cycleRep);

            // 0 when the timing has no CYCLECOUNTER item; check the USES_CYCLECOUNTER accessor to
            // tell that apart from a real counter of 0.
            return cycleCounter;
        }


        /// <summary>
        /// Method used to access wild card attribute our element value
        /// for the <timingIndex>nth TIMING</timingIndex> of the 
        /// <i>FRAME-TRIGGERING</i> element.
        /// </summary>
        /// <param name="idRef">The <i>FRAME-TRIGGERING/ID</i> attribute is accessed
        /// through the attribute value of <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/FRAME-TRIGGERING</i>
        /// element.</param>
        /// <param name="channelID">The wild card attribute is accessed 
        /// through the attribute value of reference attribute <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID</i> element.</param>
        /// <param name="timingIndex">Index specifying the timing entry of the framer
        /// triggering.</param>
        /// <returns>
        /// Value of attribute <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID[@TIMINGS[timingIndex]/BaseCycle</i>.
        /// </returns>
        public short GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_BASECYCLE(
            string idRef,
            string channelID,
            int timingIndex)
        {
            ushort slotID = 0;
            bool choiceCycleCount = false;
            short cycleCounter = 0;
            short basecycle = 0;
            short cycleRep = 0;
            timingHelper(
                idRef,
                channelID,
                timingIndex,
                out slotID,
                out choiceCycleCount,
                out cycleCounter,
                out basecycle,
                out cycleRep);

            // 0 when the timing has no BASECYCLE item.
            return basecycle;
        }


        /// <summary>
        /// Method used to access wild card attribute our element value
        /// for the <timingIndex>nth TIMING</timingIndex> of the 
        /// <i>FRAME-TRIGGERING</i> element.
        /// </summary>
        /// <param name="idRef">The <i>FRAME-TRIGGERING/ID</i> attribute is accessed
        /// through the attribute value of <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/FRAME-TRIGGERING</i>
        /// element.</param>
        /// <param name="channelID">The wild card attribute is accessed 
        /// through the attribute value of reference attribute <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID</i> element.</param>
        /// <param name="timingIndex">Index specifying the timing entry of the framer
        /// triggering.</param>
        /// <returns>
        /// Value of attribute <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID[@TIMINGS[timingIndex]/CycleRepetition</i>.
        /// </returns>
        public short GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_CYCLEREPETITION(
            string idRef,
            string channelID,
            int timingIndex)
        {
            ushort slotID = 0;
            bool choiceCycleCount = false;
            short cycleCounter = 0;
            short basecycle = 0;
            short cycleRep = 0;
            timingHelper(
                idRef,
                channelID,
                timingIndex,
                out slotID,
                out choiceCycleCount,
                out cycleCounter,
                out basecycle,
                out cycleRep);

            // 0 when the timing has no CYCLEREPETITION item.
            return cycleRep;
        }


        /// <summary>
        /// Method used to access wild card attribute our element value
        /// for the <timingIndex>nth TIMING</timingIndex> of the 
        /// <i>FRAME-TRIGGERING</i> element.
        /// </summary>
        /// <param name="idRef">The <i>FRAME-TRIGGERING/ID</i> attribute is accessed
        /// through the attribute value of <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/FRAME-TRIGGERING</i>
        /// element.</param>
        /// <param name="channelID">The wild card attribute is accessed 
        /// through the attribute value of reference attribute <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID</i> element.</param>
        /// <param name="timingIndex">Index specifying the timing entry of the framer
        /// triggering.</param>
        /// <returns>
        /// Value of attribute <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID[@TIMINGS[timingIndex]/SlotID</i>.
        /// </returns>
        public ushort GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_SLOTID(
            string idRef,
            string channelID,
            int timingIndex)
        {
            ushort slotID = 0;
            bool choiceCycleCount = false;
            short cycleCounter = 0;
            short basecycle = 0;
            short cycleRep = 0;
            timingHelper(
                idRef,
                channelID,
                timingIndex,
                out slotID,
                out choiceCycleCount,
                out cycleCounter,
                out basecycle,
                out cycleRep);

            // SLOTID is parsed from text, so a value that is not a decimal number from 0 to 65535
            // throws in timingHelper.
            return slotID;
        }


        /// <summary>
        /// Method used to find out the number of initial transmissions for 
        /// framTriggers with scedulingType == ABSOLUTE.
        /// There may be an arbitrary number of entries for each element.
        /// </summary>
        /// <param name="idRef">The <i>FRAME-TRIGGERING/ID</i> attribute is accessed
        /// through the attribute value of <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/FRAME-TRIGGERING</i>
        /// element.</param>
        /// <param name="channelID">The wild card attribute is accessed 
        /// through the attribute value of reference attribute <i>ID</i> of the 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/ID</i> element.</param>
        /// <returns>
        /// Returns the number of transmission for framTrigger with 
        /// schedulingType ABSOLUTE.
        /// </returns>
        public int GetFRAMETRIGGERINGType_NUM_ABSSCHEDULINGTIMINGS(
            string idRef,
            string channelID)
        {
            // Counts only absolutely scheduled timings; other timing types are left out, so the
            // count may be smaller than TIMINGS.Count.
            return getAbsSchedTimings(idRef, channelID).Count;
        }

        #endregion


        #region Methods for ecus' pdus

        /// <summary>
        /// Method used to find the values behing FIBEX element:
        /// <i>ELEMENTS/ECUS/ECU/CONNECTORS/OUTPUTS/OUTPUT-PORT/PDU
        /// [ID=@idRef]/@PDU-REF</i> or <i>ELEMENTS/ECUS/ECU/CONNECTORS/
        /// INPUTS/INPUT-PORT/PDU[ID=@idRef]/@PDU-REF</i>.
        /// </summary>
        /// <param name="ecuID">Used to identify the proper 
        /// <i>ELEMENTS/ECUS/ECU</i>.</param>
        /// <param name="frameTrigID">Used to identify the proper
        /// <i>ELEMENTS/ECUS/ECU/CONNECTORS/[OUTPUTS/OUTPUT-PORT,
        /// INPUTS/INPUT-PORT]</i></param>
        /// <param name="channelID">Used to identify the proper PDU-Triggering.</param>
        /// <param name="pduTypeID">Used to identify the proper PDU element.</param>
        /// <param name="rx">Is signal of Rx side?</param>
        /// <returns>
        /// A list with all IDREFs pointing to signal identifiers if the
        /// <i>ELEMENT/ECUS/ECU/CONNECTORS/[OUTPUTS/OUTPUT-PORT,
        /// INPUTS/INPUT-PORT]</i>/COMPLETE-FRAME or pointing to signal
        /// instance elements identified by
        /// ELEMENTS/ECUS/ECU/CONNECTORS/[OUTPUTS/OUTPUT-PORT,
        /// INPUTS/INPUT-PORT]/INCLUDED-PDU/@PDU-REF or
        /// pointing to signal
        /// instance elements identified by
        /// ELEMENTS/ECUS/ECU/CONNECTORS/[OUTPUTS/OUTPUT-PORT,
        /// INPUTS/INPUT-PORT]/INCLUDED-PDU/INCLUDED-SIGNALS/
        /// INCLUDED-SIGNAL/SIGNAL-INSTANCE-REF/@IDREF.
        /// </returns>
        public List<string> GetPDUTypeIncludedSignalREFS(
            string ecuID,
            string channelID,
            string frameTrigID,
            string pduTypeID,
            bool rx)
        {
            // Empty result when the ECU has no port for this channel and triggering, or when the
            // port holds neither included PDUs nor a complete frame.
            List<string> retList = new List<string>();
            ECUPORTTYPE port = GetPort(ecuID, channelID, frameTrigID, rx);

            if (port == null)
            {
                return retList;
            }

            // Get Items.
            if (port.Item is ECUPORTTYPEINCLUDEDPDUS)
            {
                ECUPORTTYPEINCLUDEDPDUS include =
                    (ECUPORTTYPEINCLUDEDPDUS)port.Item;

                foreach (INCLUDEDPDUTYPE pdu in
                    (include.INCLUDEDPDU))
                {
                    // The PDU triggering must belong to the same channel, since the key joins
                    // channelID with the triggering reference.
                    PDUTRIGGERINGTYPE pduTriggering =
                        pduTriggeringDict[channelID + "_" +
                        pdu.PDUTRIGGERINGREF.IDREF];

                    // Find return value by matching proper pduTriggering.
                    if (pduTriggering.PDUREF.IDREF == pduTypeID)
                    {
                        // Find out if a complete PDU is included.
                        if (pdu.Item is INCLUDEDPDUTYPECOMPLETEPDU)
                        {
                            // A complete PDU yields all signal instance IDs of the PDU type, not
                            // just those named by the port.
                            return GetPDUType_SIGNALS(pduTypeID);
                        }

                        else if (pdu.Item is INCLUDEDSIGNALS)
                        {
                            INCLUDEDSIGNALS signals =
                                (INCLUDEDSIGNALS)pdu.Item;

                            // Otherwise only the signal instances named by the port are returned,
                            // in the order of the port element.
                            foreach (INCLUDEDSIGNALTYPE s in signals.INCLUDEDSIGNAL)
                            {
                                retList.Add(s.SIGNALINSTANCEREF.IDREF);
                            }
                        }

                        break;
                    }
                }
                return retList;
            }
            // it might be processed equivalently
            else if (port.Item is ECUPORTTYPECOMPLETEFRAME)
            {
                return GetPDUType_SIGNALS(pduTypeID);
            }
            else
            {
                return retList;
            }
        }


        /// <summary>
        /// Method used to find the PDU-Triggering-Ref values of the
        /// FIBEX element:
        /// <i>ELEMENTS/ECUS/ECU/CONNECTORS/OUTPUTS/OUTPUT-PORT/PDU-TRIGGERING-REF</i>
        /// or <i>ELEMENTS/ECUS/ECU/CONNECTORS/INPUTS/INPUT-PORT/PDU-TRIGGERING-REF</i>.
        /// </summary>
        /// <param name="ecuID">Used to identify the proper 
        /// <i>ELEMENTS/ECUS/ECU</i>.</param>
        /// <param name="channelID">Used to identify the proper channel.</param>
        /// <param name="frameTrigID">Used to identify the proper
        /// <i>ELEMENTS/ECUS/ECU/CONNECTORS/OUTPUTS/OUTPUT-PORT or 
        /// INPUTS/INPUT-PORT</i>.</param>
        /// <param name="rx">Is signal of Rx side?</param>
        /// <returns>
        /// A list with all IDRef pointing to PDU-Triggering elements.
        /// </returns>
        public List<string> GetECUTypeIncludedPduTypeREFS(
            string ecuID,
            string channelID,
            string frameTrigID,
            bool rx)
        {
            List<string> retList = new List<string>();
            ECUPORTTYPE port = GetPort(ecuID, channelID, frameTrigID, rx);

            if (port == null)
            {
                return retList;
            }

            // Get Items.
            if (port.Item is ECUPORTTYPEINCLUDEDPDUS)
            {
                ECUPORTTYPEINCLUDEDPDUS include =
                    (ECUPORTTYPEINCLUDEDPDUS)port.Item;

                foreach (INCLUDEDPDUTYPE pdu in
                    (include.INCLUDEDPDU))
                {
                    // One entry per included PDU; the same PDU ID appears more than once if
                    // several triggerings point to it.
                    PDUTRIGGERINGTYPE pduTriggering =
                        pduTriggeringDict[channelID + "_" +
                        pdu.PDUTRIGGERINGREF.IDREF];

                    retList.Add(pduTriggering.PDUREF.IDREF);
                }
                return retList;
            }
            else if (port.Item is ECUPORTTYPECOMPLETEFRAME)
            {
                // For a complete frame the triggering must be indexed for this channel; the PDU
                // IDs then come from all PDU instances of its frame.
                FRAMETRIGGERINGTYPE frameTriggering =
                    frameTriggeringDict[channelID + "_" +
                    frameTrigID];

                return GetFRAMEType_PDUType_REFS(frameTriggering.FRAMEREF.IDREF);
            }
            else
            {
                return retList;
            }
        }
        #endregion


        #region Methods for ecus

        /// <summary>
        /// Method used to access attribute <i>IDREF</i> of the
        /// <i>ELEMENTS/ECUS/ECU/CONNECTORS/INPUTS/INPUT-PORT/FRAME-TRIGGERING-REF</i> element.
        /// </summary>
        /// <param name="idRef">The <i>ELEMENTS/ECUS/ECU/CONNECTORS/INPUTS/INPUT-PORT/FRAME-TRIGGERING-REF</i>
        /// attribute is accessed by its reference attribute value. E.g. it CHANNELS/CHANNEL/FRAMETRIGGERING/ID value.
        /// </param>
        /// <returns>
        /// Returns the corresponding the Rx ECU <i>ELEMENTS/ECUS/ECU</i>.
        /// </returns>
        public string GetFRAMETRIGGERING_RxECU_REF(string idRef)
        {
            // The first ECU found with a matching input port is returned; when several ECUs
            // receive the triggering, which one depends on dictionary order.
            foreach (ECUTYPE e in ecuTypeDict.Values)
            {
                foreach (CONNECTORTYPE c in e.CONNECTORS)
                {
                    // Connectors without inputs are skipped; a port without FRAMETRIGGERINGREF
                    // would throw below.
                    if (c.INPUTS != null)
                    {
                        ECUPORTTYPE[] rxPorts = c.INPUTS.Items;

                        foreach (ECUPORTTYPE p in rxPorts)
                        {
                            if (p.FRAMETRIGGERINGREF.IDREF == idRef)
                            {
                                CallStack.Add(string.Format(
                                    "ELEMENTS.ECUS.ECU.CONNECTORS.INPUTS.INPUT-PORT.FRAMETRIGGERINGREF[{0}]",
                                    idRef));

                                return e.ID;
                            }
                        }
                    }
                }
            }

            // idRef was not found
            Add2WarnStack(string.Format(
                    "ELEMENTS.ECUS.ECU.CONNECTORS.INPUTS.INPUT-PORT.FRAMETRIGGERINGREF[{0}] NOT FOUND",
                    idRef));

            return null;
        }


        /// <summary>
        /// Method used to access attribute <i>IDREF</i> of the
        /// <i>ELEMENTS/ECUS/ECU/CONNECTORS/OUTPUTS/OUTPUT-PORT/FRAME-TRIGGERING-REF</i> element.
        /// </summary>
        /// <param name="idRef">The <i>ELEMENTS/ECUS/ECU/CONNECTORS/OUTPUTS/OUTPUT-PORT/FRAME-TRIGGERING-REF</i>
        /// attribute is accessed by its reference attribute value. E.g. it CHANNELS/CHANNEL/FRAMETRIGGERING/ID value.
        /// </param>
        /// <returns>
        /// Returns the corresponding the Tx ECU <i>ELEMENTS/ECUS/ECU</i>.
        /// </returns>
        public string GetFRAMETRIGGERING_TxECU_REF(string idRef)
        {
            // The first ECU found with a matching output port is returned, in dictionary order.
            foreach (ECUTYPE e in ecuTypeDict.Values)
            {
                foreach (CONNECTORTYPE c in e.CONNECTORS)
                {
                    if (c.OUTPUTS != null)
                    {
                        ECUPORTTYPE[] txPorts = c.OUTPUTS.Items;

                        foreach (ECUPORTTYPE p in txPorts)
                        {
                            if (p.FRAMETRIGGERINGREF.IDREF == idRef)
                            {
                                CallStack.Add(string.Format(
                                    "ELEMENTS.ECUS.ECU.CONNECTORS.OUTPUTS.OUTPUT-PORT.FRAMETRIGGERINGREF[{0}]",
                                    idRef));

                                return e.ID;
                            }
                        }
                    }
                }
            }

            // idRef was not found
            Add2WarnStack(string.Format(
                    "ELEMENTS.ECUS.ECU.CONNECTORS.OUTPUTS.OUTPUT-PORT.FRAMETRIGGERINGREF[{0}] NOT FOUND",
                    idRef));

            return null;
        }
        #endregion


        #region Methods for frames

        /// <summary>
        /// Method used to access attribute <i>BYTELENGTH</i> of the 
        /// <i>FRAME</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <returns>
        /// Returns <i>FRAMES/FRAME/BYTELENGTH</i> from the <i>FIBEX</i> file.
        /// </returns>
        public uint GetFRAMEType_BYTELENGTH(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.FRAMES.FRAME[{0}].BYTELENGTH",
                    idRef));

            // Frames of the whole file are indexed, not only those of the selected cluster.
            return frameTypeDict[idRef].BYTELENGTH;
        }


        /// <summary>
        /// Method used to access attribute <i>SHORTNAME</i> of the 
        /// <i>FRAME</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <returns>
        /// Returns <i>FRAMES/FRAME/SHORTNAME</i> from the <i>FIBEX</i> file.
        /// </returns>
        public string GetFRAMEType_SHORTNAME(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.FRAMES.FRAME[{0}].SHORTNAME",
                    idRef));

            return frameTypeDict[idRef].SHORTNAME;
        }


        /// <summary>
        /// Method used to access attribute <i>PDUREF/IDREF</i> of the 
        /// <i>PDUINSTANCE</i> element.
        /// </summary>
        /// <param name="frameTypeID">The first key of the access in the
        ///  <i>FRAME</i> dictionary.</param>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/FRAMES/FRAMES/PDUINSTANCES/ID</i>
        /// element. This is the second key of the access in the
        /// <i>PDUINSTANCE</i> dictionary.</param>
        /// <returns>
        /// Returns <i>ELEMENTS/FRAMES/FRAMES/PDUINSTANCE/ID/PDUREF/IDREF</i> 
        /// from the <i>FIBEX</i> file row.
        /// </returns>
        public string GetFRAMEType_PDU_PDUTypeREF(string frameTypeID, string idRef)
        {
            // A missing frame only yields a warning; the value is still read, because PDU
            // instances are indexed by their own ID across all frames.
            if (!frameTypeDict.ContainsKey(frameTypeID))
            {
                Add2WarnStack(string.Format(
                    "ELEMENTS.FRAMES.FRAME[{0}] NOT FOUND",
                    frameTypeID));
            }

            CallStack.Add(string.Format(
                    "ELEMENTS.FRAMES.FRAME[{0}].PDUINSTANCES[{1}].PDUREF.IDREF",
                    frameTypeID,
                    idRef));

            // The result depends on idRef alone; frameTypeID only affects the warning and the log
            // entry.
            return pduInstDict[idRef].PDUREF.IDREF;
        }


        /// <summary>
        /// Method used to access attribute <i>PDUUPDATEBITPOSITION</i> of 
        /// the <i>PDUINSTANCE</i> element.
        /// </summary>
        /// <param name="frameTypeID">The first key of the access in the
        ///  <i>FRAME</i> dictionary.</param>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/FRAMES/FRAMES/PDUINSTANCES/ID</i>
        /// element. This is the second key of the access in the
        /// <i>PDUINSTANCE</i> dictionary.</param>
        /// <returns>
        /// Returns <i>ELEMENTS/FRAMES/FRAMES/PDUINSTANCE/PDUUPDATEBITPOSITION</i> 
        /// from the <i>FIBEX</i> file row.
        /// </returns>
        public uint GetFRAMEType_PDU_PDUUPDATEBITPOSITION(string frameTypeID, string idRef)
        {
            // A missing frame only yields a warning; the lookup below uses the PDU instance ID
            // alone.
            if (!frameTypeDict.ContainsKey(frameTypeID))
            {
                Add2WarnStack(string.Format(
                    "ELEMENTS.FRAMES.FRAME[{0}] NOT FOUND",
                    frameTypeID));
            }

            CallStack.Add(string.Format(
                    "ELEMENTS.FRAMES.FRAME[{0}].PDUINSTANCES[{1}].PDUUPDATEBITPOSITION",
                    frameTypeID,
                    idRef));

            return pduInstDict[idRef].PDUUPDATEBITPOSITION;
        }


        /// <summary>
        /// Method used to access attribute <i>BITPOSITION</i> of the 
        /// <i>PDUINSTANCE</i> element.
        /// </summary>
        /// <param name="frameTypeID">The first key of the access in the
        ///  <i>FRAME</i> dictionary.</param>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/FRAMES/FRAMES/PDUINSTANCES/ID</i>
        /// element. This is the second key of the access in the
        /// <i>PDUINSTANCE</i> dictionary.</param>
        /// <returns>
        /// Returns <i>ELEMENTS/FRAMES/FRAMES/PDUINSTANCE/BITPOSITION</i> 
        /// from the <i>FIBEX</i> file row.
        /// </returns>
        public ushort GetFRAMEType_PDU_BITPOSITION(string frameTypeID, string idRef)
        {
            // A missing frame only yields a warning; the lookup below uses the PDU instance ID
            // alone.
            if (!frameTypeDict.ContainsKey(frameTypeID))
            {
                Add2WarnStack(string.Format(
                    "ELEMENTS.FRAMES.FRAME[{0}] NOT FOUND",
                    frameTypeID));
            }

            CallStack.Add(string.Format(
                    "ELEMENTS.FRAMES.FRAME[{0}].PDUINSTANCES[{1}].BITPOSITION",
                    frameTypeID,
                    idRef));

            return pduInstDict[idRef].BITPOSITION;
        }


        /// <summary>
        /// Method used to access attribute <i>PDUUPDATEBITPOSITIONSpecified</i>
        /// of the <i>PDUINSTANCE</i> element.
        /// </summary>
        /// <param name="frameTypeID">The first key of the access in the
        ///  <i>FRAME</i> dictionary.</param>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/FRAMES/FRAMES/PDUINSTANCES/ID</i>
        /// element. This is the second key of the access in the
        /// <i>PDUINSTANCE</i> dictionary.</param>
        /// <returns>
        /// Returns <i>ELEMENTS/FRAMES/FRAMES/PDUINSTANCE/PDUUPDATEBITPOSITIONSpecified</i> 
        /// from the <i>FIBEX</i> file row.
        /// </returns>
        public bool GetFRAMEType_PDU_PDUUPDATEBITPOSITIONSpecified(string frameTypeID, string idRef)
        {
            // A missing frame only yields a warning; the lookup below uses the PDU instance ID
            // alone.
            if (!frameTypeDict.ContainsKey(frameTypeID))
            {
                Add2WarnStack(string.Format(
                    "ELEMENTS.FRAMES.FRAME[{0}] NOT FOUND",
                    frameTypeID));
            }

            CallStack.Add(string.Format(
                    "ELEMENTS.FRAMES.FRAME[{0}].PDUINSTANCES[{1}].PDUUPDATEBITPOSITIONSpecified",
                    frameTypeID,
                    idRef));

            // False means the file omits PDUUPDATEBITPOSITION, in which case the bit position
            // accessor returns the default 0.
            return pduInstDict[idRef].PDUUPDATEBITPOSITIONSpecified;
        }


        /// <summary>
        /// Method used to access attribute <i>ISHIGHLOWBYTEORDER</i> of the 
        /// <i>PDUINSTANCE</i> element.
        /// </summary>
        /// <param name="frameTypeID">The first key of the access in the
        ///  <i>FRAME</i> dictionary.</param>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/FRAMES/FRAMES/PDUINSTANCES/ID</i>
        /// element. This is the second key of the access in the
        /// <i>PDUINSTANCE</i> dictionary.</param>
        /// <returns>
        /// Returns <i>ELEMENTS/FRAMES/FRAMES/PDUINSTANCE/ISHIGHLOWBYTEORDER</i> 
        /// from the <i>FIBEX</i> file row.
        /// </returns>
        public bool GetFRAMEType_PDU_IS_HIGHLOWBYTEORDER(string frameTypeID, string idRef)
        {
            // A missing frame only yields a warning; the lookup below uses the PDU instance ID
            // alone.
            if (!frameTypeDict.ContainsKey(frameTypeID))
            {
                Add2WarnStack(string.Format(
                    "ELEMENTS.FRAMES.FRAME[{0}] NOT FOUND",
                    frameTypeID));
            }

            CallStack.Add(string.Format(
                    "ELEMENTS.FRAMES.FRAME[{0}].PDUINSTANCES[{1}].ISHIGHLOWBYTEORDER",
                    frameTypeID,
                    idRef));

            return pduInstDict[idRef].ISHIGHLOWBYTEORDER;
        }


        /// <summary>
        /// Method used to access attribute value of <i>IDREF</i> of the last
        /// <i>PDUINSTANCE</i> elements.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>FRAMES/FRAME</i>
        /// element.</param>
        /// <returns>
        /// Returns a list with all attribute values of 
        /// <i>FRAMES/FRAME/PDU-INSTANCES/PDU-INSTANCE/PDUREF/IDREF</i> from 
        /// the <i>FIBEX</i> file.
        /// </returns>
        public List<string> GetFRAMEType_PDUType_REFS(string idRef)
        {
            List<string> refList = new List<string>();
            FRAMETYPE frame = frameTypeDict[idRef];

            foreach (PDUINSTANCETYPE pduInst in frame.PDUINSTANCES)
            {
                CallStack.Add(string.Format(
                    "ELEMENTS.FRAMES[{0}].PDUINSTANCES[{1}].PDUREF.IDREF",
                    idRef,
                    pduInst.ID));

                // One PDU ID per instance, so a PDU placed twice in the frame appears twice.
                refList.Add(pduInst.PDUREF.IDREF);
            }

            return refList;
        }


        /// <summary>
        /// Method used to access attribute attribute <i>ID</i> of the last
        /// <i>PDUINSTANCE</i> elements.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>FRAMES/FRAME</i>
        /// element.</param>
        /// <returns>
        /// Returns a list with all attribute values from 
        /// <i>FRAMES/FRAME/PDU-INSTANCES/PDU-INSTANCE/ID</i>.
        /// </returns>
        public List<string> GetFRAMEType_PDU_REFS(string idRef)
        {
            List<string> refList = new List<string>();
            FRAMETYPE frame = frameTypeDict[idRef];

            foreach (PDUINSTANCETYPE pduInst in frame.PDUINSTANCES)
            {
                CallStack.Add(string.Format(
                    "ELEMENTS.FRAMES[{0}].PDUINSTANCES[{1}].ID",
                    idRef,
                    pduInst.ID));

                refList.Add(pduInst.ID);
            }

            return refList;
        }
        #endregion


        #region Methods for pdu types

        /// <summary>
        /// Method used to access attribute value of <i>IDREF</i> of last
        /// <i>SIGNALINSTANCE</i> elements.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/PDUS/PDU</i>
        /// element.</param>
        /// <returns>
        /// Returns a list with all <i>PDU/SIGNAL-INSTANCES/SIGNAL-INSTANCE/ID</i>
        /// attribut values from <i>PDUS/PDU[ID=ref]/SIGNAL-INSTANCES</i>
        /// from the <i>FIBEX</i> file.
        /// </returns>
        public List<string> GetPDUType_SIGNALS(string idRef)
        {
            List<string> refList = new List<string>();

            // The PDU must exist; a PDU whose content is not SIGNALINSTANCES, such as a
            // multiplexer, gives an empty list.
            PDUTYPE pdu = pduTypeDict[idRef];
            object o = pdu.Item;
            if (o is SIGNALINSTANCES)
            {
                SIGNALINSTANCES sigInsts = (o) as SIGNALINSTANCES;

                for (int j = 0; j < sigInsts.SIGNALINSTANCE.Count; j++)
                {
                    SIGNALINSTANCETYPE sigInst = sigInsts.SIGNALINSTANCE[j];

                    CallStack.Add(
                            string.Format(
                            "ELEMENTS.PDUS.PDU[{0}].SIGNAL-INSTANCES[{1}]",
                            idRef,
                            j));

                    refList.Add(sigInst.ID);
                }
            }

            return refList;
        }


        /// <summary>
        /// Method used to access attribute value of <i>IDREF</i> of the
        /// <i>SIGNALINSTANCE/SIGNALREF</i> element found in the row belonging to the
        /// first key and the second key.
        /// </summary>
        /// <param name="pduTypeID">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/PDUS/PDU</i>
        /// element. This is the first key value.</param>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/PDUS/PDU/SIGNAL-INSTANCES/SIGNAL-INSANCE</i>
        /// element (second key).</param>
        /// <returns>
        /// Returns the attribut values <i>PDUS/PDU[ID=ref]/SIGNALS-INSTANCES/SIGNALS-INSTANCE[ID=ref]/SIGNALREF</i>
        /// from the <i>FIBEX</i> file row.
        /// </returns>
        public string GetPDUType_SIGNAL_SIGNALTYPEREF(string pduTypeID, string idRef)
        {
            // A missing PDU only yields a warning; signal instances are indexed by their own ID
            // across all PDUs.
            if (!pduTypeDict.ContainsKey(pduTypeID))
            {
                Add2WarnStack(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}] NOT FOUND",
                    pduTypeID));
            }

            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].SIGNAL-INSTANCES[{1}].SIGNALREF.IDREF",
                    pduTypeID,
                    idRef));

            // The result depends on idRef alone; pduTypeID only affects the warning and the log
            // entry.
            return signalInstDict[idRef].SIGNALREF.IDREF;
        }


        /// <summary>
        /// Method used to access attribute value of <i>BITPOSITION</i> of the last
        /// <i>SIGNALINSTANCE</i> elements.
        /// </summary>
        /// <param name="pduTypeID">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/PDUS/PDU</i>
        /// element. This is the first key value.</param>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/PDUS/PDU/SIGNAL-INSTANCES/SIGNAL-INSANCE</i>
        /// element (second key).</param>
        /// <returns>
        /// Returns the attribut values <i>PDUS/PDU[ID=ref]/SIGNALS-INSTANCES/SIGNALS-INSTANCE[ID=ref]/BITPOSITION</i>
        /// from the <i>FIBEX</i> file row.
        /// </returns>
        public ushort GetPDUType_SIGNAL_BITPOSITION(string pduTypeID, string idRef)
        {
            // A missing PDU only yields a warning; the lookup below uses the signal instance ID
            // alone.
            if (!pduTypeDict.ContainsKey(pduTypeID))
            {
                Add2WarnStack(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}] NOT FOUND",
                    pduTypeID));
            }

            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].SIGNAL-INSTANCES[{1}].BITPOSITION",
                    pduTypeID,
                    idRef));

            return signalInstDict[idRef].BITPOSITION;
        }


        /// <summary>
        /// Method used to access attribute value of <i>SIGNALUPDATEBITPOSITION</i> 
        /// of the last <i>SIGNALINSTANCE</i> elements.
        /// </summary>
        /// <param name="pduTypeID">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/PDUS/PDU</i>
        /// element. This is the first key value.</param>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/PDUS/PDU/SIGNAL-INSTANCES/SIGNAL-INSANCE</i>
        /// element (second key).</param>
        /// <returns>
        /// Returns the attribut values <i>PDUS/PDU[ID=ref]/SIGNALS-INSTANCES/SIGNALS-INSTANCE[ID=ref]/SIGNALUPDATEBITPOSITION</i>
        /// from the <i>FIBEX</i> file row.
        /// </returns>
        public uint GetPDUType_SIGNAL_SIGNALUPDATEBITPOSITION(string pduTypeID, string idRef)
        {
            // A missing PDU only yields a warning; the lookup below uses the signal instance ID
            // alone.
            if (!pduTypeDict.ContainsKey(pduTypeID))
            {
                Add2WarnStack(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}] NOT FOUND",
                    pduTypeID));
            }

            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].SIGNAL-INSTANCES[{1}].SIGNALUPDATEBITPOSITION",
                    pduTypeID,
                    idRef));

            return signalInstDict[idRef].SIGNALUPDATEBITPOSITION;
        }


        /// <summary>
        /// Method used to access attribute value of <i>SIGNALUPDATEBITPOSITIONSpecified</i> 
        /// of the last <i>SIGNALINSTANCE</i> elements.
        /// </summary>
        /// <param name="pduTypeID">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/PDUS/PDU</i>
        /// element. This is the first key value.</param>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/PDUS/PDU/SIGNAL-INSTANCES/SIGNAL-INSANCE</i>
        /// element (second key).</param>
        /// <returns>
        /// Returns the attribut values <i>PDUS/PDU[ID=ref]/SIGNALS-INSTANCES/SIGNALS-INSTANCE[ID=ref]/SIGNALUPDATEBITPOSITIONSpecified</i>
        /// from the <i>FIBEX</i> file row.
        /// </returns>
        public bool GetPDUType_SIGNAL_SIGNALUPDATEBITPOSITIONSpecified(string pduTypeID, string idRef)
        {
            // A missing PDU only yields a warning; the lookup below uses the signal instance ID
            // alone.
            if (!pduTypeDict.ContainsKey(pduTypeID))
            {
                Add2WarnStack(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}] NOT FOUND",
                    pduTypeID));
            }

            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].SIGNAL-INSTANCES[{1}].SIGNALUPDATEBITPOSITIONSpecified",
                    pduTypeID,
                    idRef));

            // False means the file omits SIGNALUPDATEBITPOSITION, in which case the update bit
            // accessor returns the default 0.
            return signalInstDict[idRef].SIGNALUPDATEBITPOSITIONSpecified;
        }


        /// <summary>
        /// Method used to access attribute <i>ISHIGHLOWBYTEORDER</i>
        /// of the last attribute found in the element 
        /// <i>PDU/SIGNAL-INSTANCES/SIGNAL-INSTANCE</i>.
        /// </summary>
        /// <param name="pduTypeID">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/PDUS/PDU</i>
        /// element. This is the first key value.</param>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>ELEMENTS/PDUS/PDU/SIGNAL-INSTANCES/SIGNAL-INSANCE</i>
        /// element (second key).</param>
        /// <returns>
        /// Returns the attribut value <i>PDUS/PDU[ID=ref]/SIGNALS-INSTANCES/SIGNALS-INSTANCE[ID=ref]/ISHIGHLOWBYTEORDER</i>
        /// from the <i>FIBEX</i> file row.
        /// </returns>
        public bool GetPDUType_SIGNAL_IS_HIGHLOWBYTEORDER(string pduTypeID, string idRef)
        {
            // A missing PDU only yields a warning; the lookup below uses the signal instance ID
            // alone.
            if (!pduTypeDict.ContainsKey(pduTypeID))
            {
                Add2WarnStack(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}] NOT FOUND",
                    pduTypeID));
            }

            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].SIGNAL-INSTANCES[{1}].ISHIGHLOWBYTEORDER",
                    pduTypeID,
                    idRef));

            return signalInstDict[idRef].ISHIGHLOWBYTEORDER;
        }


        /// <summary>
        /// Method used to access attribute <i>SHORTNAME</i> of the 
        /// <i>PDU</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <returns>
        /// Returns <i>ELEMENT/PDUS/PDU[@ID="idRef"]/SHORTNAME</i> from the 
        /// <i>FIBEX</i> file.
        /// </returns>
        public string GetPDUType_SHORTNAME(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].SHORTNAME",
                    idRef));

            return pduTypeDict[idRef].SHORTNAME;
        }


        /// <summary>
        /// Method used to access attribute <i>BYTELENGTH</i> of the 
        /// <i>PDU</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <returns>
        /// Returns <i>ELEMENT/PDUS/PDU[@ID="idRef"]/BYTELENGTH</i> from the 
        /// <i>FIBEX</i> file.
        /// </returns>
        public uint GetPDUType_BYTELENGTH(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].BYTELENGTH",
                    idRef));

            return pduTypeDict[idRef].BYTELENGTH;
        }


        /// <summary>
        /// Method used to access wild card attribute value of the 
        /// <i>PDU</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the <i>PDU</i>
        /// element.</param>
        /// <returns>
        /// Returns true if the element 
        /// <i>ELEMENT/PDUS/PDU[@ID="idRef"]/SIGNALINSTANCES</i> exists.
        /// </returns>
        public bool GetPDUType_HAS_SIGNALINSTANCES(string idRef)
        {

            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}] has SIGNALINSTANCES",
                    idRef));

            PDUTYPE pdu = pduTypeDict[idRef];
            // The PDU content is a choice, so exactly one of this and the multiplexer test can be
            // true.
            return (null != pdu.Item as SIGNALINSTANCES);
        }


        /// <summary>
        /// Method used to access wild card attribute value of the 
        /// <i>PDU</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the <i>PDU</i>
        /// element.</param>
        /// <returns>
        /// Returns true if the element 
        /// <i>ELEMENT/PDUS/PDU[@ID="idRef"]/MULTIPLEXERTYPE</i> exists.
        /// </returns>
        public bool GetPDUType_IS_MULTIPLEXERTYPE(string idRef)
        {

            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}] has MULTIPLEXERTYPE",
                    idRef));

            PDUTYPE pdu = pduTypeDict[idRef];
            return (null != pdu.Item as MULTIPLEXERTYPE);
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>SWITCH</i> element.</param>
        /// <returns>
        ///  Returns attribute value <i>ISHIGHLOWBYTEORDER</i> of 
        /// <i>ELEMENT/PDUS/PDU[@ID="idRef"]/MULTIPLEXERTYPE/SWITCH</i> from the 
        /// <i>FIBEX</i> file.
        /// </returns>
        public bool GetMUXPDUType_SWITCH_ISHIGHLOWBYTEORDER(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.SWITCH.ISHIGHLOWBYTEORDER",
                    idRef));

            // Precondition: the PDU must be a multiplexer (see GetPDUType_IS_MULTIPLEXERTYPE);
            // otherwise the cast gives null and the next line throws.
            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            return muxPdu.SWITCH.ISHIGHLOWBYTEORDER;
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>SWITCH</i> element.</param>
        /// <returns>
        /// Returns attribute <i>BITLENGTH</i> of 
        /// <i>ELEMENT/PDUS/PDU[@ID="idRef"]/MULTIPLEXERTYPE/SWITCH</i> from the 
        /// <i>FIBEX</i> file.
        /// </returns>
        public uint GetMUXPDUType_SWITCH_BITLENGTH(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.SWITCH.BITLENGTH",
                    idRef));

            // Precondition: the PDU must be a multiplexer; otherwise the cast gives null and the
            // next line throws.
            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            return muxPdu.SWITCH.BITLENGTH;
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>SWITCH</i> element.</param>
        /// <returns>
        /// Returns attribute value <i>BITPOSITION</i> of 
        /// <i>ELEMENT/PDUS/PDU[@ID="idRef"]/MULTIPLEXERTYPE/SWITCH</i> from the 
        /// <i>FIBEX</i> file.
        /// </returns>
        public ushort GetMUXPDUType_SWITCH_BITPOSITION(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.SWITCH.BITPOSITION",
                    idRef));

            // Precondition: the PDU must be a multiplexer; otherwise the cast gives null and the
            // next line throws.
            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            return muxPdu.SWITCH.BITPOSITION;
        }


        /// <summary>
        /// Method used to access attribute attribute value of the 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>SWITCH</i> element.</param>
        /// <returns>
        /// Returns attribute value <i>SHORTNAME</i> of 
        /// <i>ELEMENT/PDUS/PDU[@ID="idRef"]/MULTIPLEXERTYPE/SWITCH</i> element.
        /// </returns>
        public string GetMUXPDUType_SWITCH_SHORTNAME(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.SWITCH.SHORTNAME",
                    idRef));

            // Precondition: the PDU must be a multiplexer; otherwise the cast gives null and the
            // next line throws.
            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            return muxPdu.SWITCH.SHORTNAME;
        }


        /// <summary>
        ///  Method used to access the attribute value of <i>SWITCHCODE</i>
        /// of <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// DYNAMICPART/SWITCHED-PDU-INSTANCES/
        /// SWITCHED-PDU-INSTANCE[ID=idSwitchedRef]</i> FIBEX.
        /// </summary>	
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of node 
        /// <i>ELEMENTS/PDUS/PDU</i> for row belonging
        /// to the first key.</param>
        /// <param name="idSwitchedRef">Used to specify the 
        /// identifier of the switched PDU when <i>MULTIPLEXER</i>,
        /// <i>DYNAMICPART</i> or  <i>SWITCHED-PDU-INSTANCES</i>
        /// are used in the FIBEX. The attribute identifies an entry 
        /// in node <i>ELEMENTS/PDUS/PDU</i>. Value belongs 
        /// to second key.</param>
        /// <returns>
        /// Returns the attribute value of <i>SWITCHCODE</i>
        /// in FIBEX element <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// DYNAMICPART/SWITCHED-PDU-INSTANCES/
        /// SWITCHED-PDU-INSTANCE[ID=idSwitchedRef]</i> FIBEX.
        /// </returns>
        public ulong GetMUXPDUType_SWITCHEDPDU_SWITCHCODE(
            string idRef,
            string idSwitchedRef)
        {
            bool isFound = false;
            // 0 is returned with a warning when no switched instance matches, so a found code of 0
            // can only be told apart through the warning stack.
            ulong switchCode = 0;

            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.DYNAMICPART.SWITCHED-PDU-INSTANCES[{1}].SWITCHCODE",
                    idRef,
                    idSwitchedRef));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;

            // Linear search; the first instance with a matching ID wins.
            foreach (SWITCHEDPDUINSTANCESSWITCHEDPDUINSTANCE switchedPdu
                       in muxPdu.DYNAMICPART.SWITCHEDPDUINSTANCES)
            {
                if (idSwitchedRef == switchedPdu.ID)
                {
                    switchCode = switchedPdu.SWITCHCODE;
                    isFound = true;
                    break;
                }
            }

            if (!isFound)
            {
                Add2WarnStack(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.DYNAMICPART.SWITCHED-PDU-INSTANCES[{1}] NOT FOUND",
                    idRef,
                    idSwitchedRef));
            }

            return switchCode;
        }


        /// <summary>
        ///  Method used to access the attribute value of the 
        /// <i>PDUTYPE</i> reference in 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// DYNAMICPART/SWITCHED-PDU-INSTANCES/
        /// SWITCHED-PDU-INSTANCE[ID=idSwitchedRef]</i> <i>FIBEX</i>.
        /// </summary>	
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of node 
        /// <i>ELEMENTS/PDUS/PDU</i> for row belonging
        /// to the first key.</param>
        /// <param name="idSwitchedRef">Used to specify the 
        /// identifier of the switched PDU when <i>MULTIPLEXER</i>,
        /// <i>DYNAMICPART</i> or  <i>SWITCHED-PDU-INSTANCES</i>
        /// are used in the FIBEX. The attribute identifies an entry 
        /// in node <i>ELEMENTS/PDUS/PDU</i>. Value belongs 
        /// to second key.</param>
        /// <returns>
        /// Returns attribute value of <i>PDUREF/@IDREF</i>
        /// of element <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// DYNAMICPART/SWITCHED-PDU-INSTANCES/
        /// SWITCHED-PDU-INSTANCE[ID=idSwitchedRef]</i> FIBEX.
        /// </returns>
        public string GetMUXPDUType_SWITCHEDPDU_PDUTypeREF(string idRef, string idSwitchedRef)
        {
            bool isFound = false;
            // null is returned with a warning when no switched instance matches.
            string pduTypeRef = null;

            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.DYNAMICPART.SWITCHED-PDU-INSTANCES[{1}].PDUREF.IDREF",
                    idRef,
                    idSwitchedRef));

            // Find the correct switchedPdu via comparison of the additional parameter
            // and the attribute "ID"
            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;

            foreach (SWITCHEDPDUINSTANCESSWITCHEDPDUINSTANCE switchedPdu
                in muxPdu.DYNAMICPART.SWITCHEDPDUINSTANCES)
            {
                if (idSwitchedRef == switchedPdu.ID)
                {
                    pduTypeRef = switchedPdu.PDUREF.IDREF;
                    isFound = true;
                    break;
                }
            }

            if (!isFound)
            {
                Add2WarnStack(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.DYNAMICPART.SWITCHED-PDU-INSTANCES[{1}] NOT FOUND",
                    idRef,
                    idSwitchedRef));
            }

            return pduTypeRef;
        }


        /// <summary>
        /// Method used to return wild card attribute element values,
        /// for the FIBEX element: 
        /// <i>ELEMENTS/PDUS/PDU[ID=idKey]/MULTIPLEXER/DYNAMICPART/
        /// SWITCHED-PDU-INSTANCES</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of node 
        /// <i>ELEMENTS/PDUS/PDU</i> for row belonging
        /// to the first key.</param>
        /// <returns>
        /// List with all attribute values of FIBEX elements <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// DYNAMICPART/SWITCHED-PDU-INSTANCES/
        /// SWITCHED-PDU-INSTANCE[ID=idSwitchedRef]</i>.
        /// </returns>
        public List<string> GetMUXPDUType_SWITCHEDPDU_REFS(string idRef)
        {
            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;

            List<string> refList = new List<string>();

            // IDs are returned in document order of the dynamic part.
            foreach (SWITCHEDPDUINSTANCESSWITCHEDPDUINSTANCE switchedPdu
                in muxPdu.DYNAMICPART.SWITCHEDPDUINSTANCES)
            {
                CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.DYNAMICPART.SWITCHED-PDU-INSTANCES[{1}]",
                    idRef,
                    switchedPdu.ID));

                refList.Add(switchedPdu.ID);
            }

            return refList;
        }


        /// <summary>
        /// Method used to return the number of segments of the dynamic part of
        /// a <i>MUXPDU</i>.
        /// </summary>
        /// <param name="idRef">Used to specify the 
        /// identifier of the switched PDU when <i>MULTIPLEXER</i>,
        /// <i>DYNAMICPART</i> or  <i>SWITCHED-PDU-INSTANCES</i>
        /// are used in the FIBEX. The attribute identifies an entry 
        /// in node <i>ELEMENTS/PDUS/PDU</i>. Value belongs 
        /// to second key.</param>
        /// <returns>
        /// The number of attribute values of FIBEX elements 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// DYNAMICPART/SEGMENTPOSITIONS</i>.
        /// </returns>
        public int GetMUXPDUType_DYNAMICPART_NUM_SEGMENTS(string idRef)
        {
            int num = 0;

            CallStack.Add(string.Format(
                "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.DYNAMICPART.SEGMENTPOSITIONS.Count",
                idRef));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;

            // Counted by enumeration, as the collection is only walked; an empty dynamic part
            // gives 0.
            foreach (SEGMENTPOSITIONSSEGMENTPOSITION segPos
                in muxPdu.DYNAMICPART.SEGMENTPOSITIONS)
            {
                num++;
            }

            return num;
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>DYNAMICPART</i> element.</param>
        /// <param name="segmentIndex"><i>SEGMENT</i> within the
        /// DYNAMIC PART.</param>
        /// <returns> Returns attribute value <i>ISHIGHLOWBYTEORDER</i> of 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// DYNAMICPART/SEGMENTPOSITIONS</i> for the <i>segmentIndex</i>th 
        /// <i>SEGMENT</i> from the
        /// <i>FIBEX</i> file.
        /// </returns>
        public bool GetMUXPDUType_DYNAMICPART_SEGMENT_ISHIGHLOWBYTEORDER(
            string idRef,
            int segmentIndex)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.DYNAMICPART.SEGMENTPOSITIONS[{1}].ISHIGHLOWBYTEORDER",
                    idRef,
                    segmentIndex));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            // segmentIndex is zero based in document order and must be below the count from
            // GetMUXPDUType_DYNAMICPART_NUM_SEGMENTS.
            SEGMENTPOSITIONSSEGMENTPOSITION segPos = muxPdu.DYNAMICPART.SEGMENTPOSITIONS[segmentIndex];
            return segPos.ISHIGHLOWBYTEORDER;
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>DYNAMICPART</i> element.</param>
        /// <param name="segmentIndex"><i>SEGMENT</i> within the
        /// DYNAMIC PART.</param>
        ///
        /// <returns> Returns attribute value <i>BITLENGTH</i> of 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// DYNAMICPART/SEGMENTPOSITIONS</i> for the <i>segmentIndex</i>th 
        /// <i>SEGMENT</i> from the
        /// <i>FIBEX</i> file.
        /// </returns>
        public uint GetMUXPDUType_DYNAMICPART_SEGMENT_BITLENGTH(
            string idRef,
            int segmentIndex)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.DYNAMICPART.SEGMENTPOSITIONS[{1}].BITLENGTH",
                    idRef,
                    segmentIndex));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            // segmentIndex is zero based and must be below the dynamic segment count.
            SEGMENTPOSITIONSSEGMENTPOSITION segPos = muxPdu.DYNAMICPART.SEGMENTPOSITIONS[segmentIndex];
            return segPos.BITLENGTH;
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>DYNAMICPART</i> element.</param>
        /// <param name="segmentIndex"><i>SEGMENT</i> within the
        /// DYNAMIC PART.</param>
        ///
        /// <returns> Returns attribute value <i>BITPOSITION</i> of 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// DYNAMICPART/SEGMENTPOSITIONS</i> for the <i>segmentIndex</i>th 
        /// <i>SEGMENT</i> from the
        /// <i>FIBEX</i> file.
        /// </returns>
        public ushort GetMUXPDUType_DYNAMICPART_SEGMENT_BITPOSITION(
            string idRef,
            int segmentIndex)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.DYNAMICPART.SEGMENTPOSITIONS[{1}].BITPOSITION",
                    idRef,
                    segmentIndex));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            // segmentIndex is zero based and must be below the dynamic segment count.
            SEGMENTPOSITIONSSEGMENTPOSITION segPos = muxPdu.DYNAMICPART.SEGMENTPOSITIONS[segmentIndex];
            return segPos.BITPOSITION;
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>DYNAMICPART</i> element.</param>
        /// <param name="segmentIndex"><i>SEGMENT</i> within the
        /// DYNAMIC PART.</param>
        ///
        /// <returns> Returns attribute value <i>SEQUENCENUMBER</i> of 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// DYNAMICPART/SEGMENTPOSITIONS</i> for the <i>segmentIndex</i>th 
        /// <i>SEGMENT</i> from the
        /// <i>FIBEX</i> file.
        /// </returns>
        public ushort GetMUXPDUType_DYNAMICPART_SEGMENT_SEQUENCENUMBER(
            string idRef,
            int segmentIndex)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.DYNAMICPART.SEGMENTPOSITIONS[{1}].SEQUENCENUMBER",
                    idRef,
                    segmentIndex));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            // segmentIndex is zero based and must be below the dynamic segment count.
            SEGMENTPOSITIONSSEGMENTPOSITION segPos = muxPdu.DYNAMICPART.SEGMENTPOSITIONS[segmentIndex];
            return segPos.SEQUENCENUMBER;
        }


        /// <summary>
        /// Method used to access the existance of the STATIC part element in
        /// the current PDU (element <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// STATICPART</i>).
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>DYNAMICPART</i> element.</param>
        ///
        /// <returns> Returns true if the STATIC part exists. False
        /// otherwie.
        /// </returns>
        public bool GetMUXPDUType_HAS_STATICPART(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.STATICPART!=null",
                    idRef));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            // Call this before the STATICPART accessors below, which read the static part without
            // a null check.
            return !(null == muxPdu.STATICPART);
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>PDUINSTANCE</i> element of the STATIC PART of a 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>DYNAMICPART</i> element.</param>
        ///
        /// <returns> Returns attribute value <i>ID</i> of 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// STATICPART/STATICPDUINSTANCE</i>.
        /// </returns>
        public string GetMUXPDUType_STATICPART_PDUREF(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.STATICPART.STATICPDUINSTANCE.ID",
                    idRef));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            // Precondition: GetMUXPDUType_HAS_STATICPART is true for this PDU.
            return muxPdu.STATICPART.STATICPDUINSTANCE.ID;
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>PDUINSTANCE</i> element of the STATIC PART of a 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>DYNAMICPART</i> element.</param>
        ///
        /// <returns> Returns attribute value <i>PDUREF/IDREF</i> of 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// STATICPART/STATICPDUINSTANCE</i>.
        /// </returns>
        public string GetMUXPDUType_STATICPART_PDUTypeREF(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.STATICPART.STATICPDUINSTANCE.PDUREF.IDREF",
                    idRef));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            // Precondition: GetMUXPDUType_HAS_STATICPART is true for this PDU.
            return muxPdu.STATICPART.STATICPDUINSTANCE.PDUREF.IDREF;
        }


        /// <summary>
        /// Method used to return the number of segments of the static part of
        /// a <i>MUXPDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>DYNAMICPART</i> element.</param>
        /// <returns>
        /// The number of attribute values of FIBEX elements 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// STATICPART/SEGMENTPOSITIONS</i>.
        /// </returns>
        public int GetMUXPDUType_STATICPART_NUM_SEGMENTS(string idRef)
        {
            int num = 0;

            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.STATICPART.SEGMENTPOSITIONS.Count",
                    idRef));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;

            // Precondition: the static part exists; an empty segment list gives 0.
            foreach (SEGMENTPOSITIONSSEGMENTPOSITION segPos
                in muxPdu.STATICPART.SEGMENTPOSITIONS)
            {
                num++;
            }

            return num;
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i> of the STATIC PART.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>DYNAMICPART</i> element.</param>
        /// <param name="segmentIndex"><i>SEGMENT</i> within the
        /// STATIC PART.</param>
        ///
        /// <returns> Returns attribute value <i>ISHIGHLOWBYTEORDER</i> of 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// STATICPART/SEGMENTPOSITIONS</i> for the <i>segmentIndex</i>th 
        /// <i>SEGMENT</i> from the
        /// <i>FIBEX</i> file.
        /// </returns>
        public bool GetMUXPDUType_STATICPART_SEGMENT_ISHIGHLOWBYTEORDER(
            string idRef,
            int segmentIndex)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.STATICPART.SEGMENTPOSITIONS[{1}].ISHIGHLOWBYTEORDER",
                    idRef,
                    segmentIndex));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            // segmentIndex is zero based and must be below the static segment count.
            SEGMENTPOSITIONSSEGMENTPOSITION segPos = muxPdu.STATICPART.SEGMENTPOSITIONS[segmentIndex];
            return segPos.ISHIGHLOWBYTEORDER;
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>DYNAMICPART</i> element.</param>
        /// <param name="segmentIndex"><i>SEGMENT</i> within the
        /// STATIC PART.</param>
        ///
        /// <returns> Returns attribute value <i>BITLENGTH</i> of 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// STATICPART/SEGMENTPOSITIONS</i> for the <i>segmentIndex</i>th 
        /// <i>SEGMENT</i> from the
        /// <i>FIBEX</i> file.
        /// </returns>
        public uint GetMUXPDUType_STATICPART_SEGMENT_BITLENGTH(
            string idRef,
            int segmentIndex)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.STATICPART.SEGMENTPOSITIONS[{1}].BITLENGTH",
                    idRef,
                    segmentIndex));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            // segmentIndex is zero based and must be below the static segment count.
            SEGMENTPOSITIONSSEGMENTPOSITION segPos = muxPdu.STATICPART.SEGMENTPOSITIONS[segmentIndex];
            return segPos.BITLENGTH;
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>DYNAMICPART</i> element.</param>
        /// <param name="segmentIndex"><i>SEGMENT</i> within the
        /// STATIC PART.</param>
        ///
        /// <returns> Returns attribute value <i>BITPOSITION</i> of 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// STATICPART/SEGMENTPOSITIONS</i> for the <i>segmentIndex</i>th 
        /// <i>SEGMENT</i> from the
        /// <i>FIBEX</i> file.
        /// </returns>
        public ushort GetMUXPDUType_STATICPART_SEGMENT_BITPOSITION(
            string idRef,
            int segmentIndex)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.STATICPART.SEGMENTPOSITIONS[{1}].BITPOSITION",
                    idRef,
                    segmentIndex));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            // segmentIndex is zero based and must be below the static segment count.
            SEGMENTPOSITIONSSEGMENTPOSITION segPos = muxPdu.STATICPART.SEGMENTPOSITIONS[segmentIndex];
            return segPos.BITPOSITION;
        }


        /// <summary>
        /// Method used to access attribute value of the 
        /// <i>MULTIPLEXERTYPE</i> element in element <i>PDU</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>PDU</i> of <i>PDU</i> that has a 
        /// <i>MULTIPLEXERTYPE</i> <i>DYNAMICPART</i> element.</param>
        /// <param name="segmentIndex"><i>SEGMENT</i> within the
        /// STATIC PART.</param>
        ///
        /// <returns> Returns attribute value <i>SEQUENCENUMBER</i> of 
        /// <i>ELEMENTS/PDUS/PDU[ID=idRef]/MULTIPLEXER/
        /// STATICPART/SEGMENTPOSITIONS</i> for the <i>segmentIndex</i>th 
        /// <i>SEGMENT</i> from the
        /// <i>FIBEX</i> file.
        /// </returns>
        public ushort GetMUXPDUType_STATICPART_SEGMENT_SEQUENCENUMBER(
            string idRef,
            int segmentIndex)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.PDUS.PDU[{0}].MULTIPLEXER.STATICPART.SEGMENTPOSITIONS[{1}].SEQUENCENUMBER",
                    idRef,
                    segmentIndex));

            MULTIPLEXERTYPE muxPdu = pduTypeDict[idRef].Item as MULTIPLEXERTYPE;
            // segmentIndex is zero based and must be below the static segment count.
            SEGMENTPOSITIONSSEGMENTPOSITION segPos = muxPdu.STATICPART.SEGMENTPOSITIONS[segmentIndex];
            return segPos.SEQUENCENUMBER;
        }
        #endregion


        #region signals ----------------------------------------------
        /// <summary>
        /// Method used to access attribute <i>IDREF</i> of the
        /// <i>CODINGREF</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <returns>
        /// Returns <i>SIGNALS/SIGNAL/CODINGREF/IDREF</i> from the <i>FIBEX</i> file.
        /// </returns>
        public string GetSIGNALType_CODINGREF(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.SIGNALS.SIGNAL[{0}].CODINGREF.IDREF",
                    idRef));

            SIGNALTYPE signal = signalTypeDict[idRef];

            // Precondition: the signal has a CODINGREF element.
            return signal.CODINGREF.IDREF;
        }


        #region SHORTNAME

        /// <summary>
        /// Method used to access attribute <i>SHORTNAME</i> of the 
        /// <i>SIGNAL</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>SIGNAL</i> or <i>SIGNAL-INSTANCE</i> element.</param>
        /// <returns>
        /// Returns <i>ELEMENT/SIGNALS/SIGNAL[@ID="idRef"]/SHORTNAME</i> the 
        /// <i>FIBEX</i> file.
        /// </returns>
        public string GetSIGNALType_SHORTNAME(string idRef)
        {
            CallStack.Add(string.Format(
                    "ELEMENTS.SIGNALS.SIGNAL[{0}].SHORTNAME",
                    idRef));

            SIGNALTYPE signal = signalTypeDict[idRef];
            return signal.SHORTNAME;
        }


        /// <summary>
        /// Method used to access attribute <i>NUMBER_COMPUMETHODS</i>
        /// of the <i>CODINGS/CODING/COMPUMETHOD</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <returns>
        /// Returns the number of elements <i>PROCESSINGINFORMATION/CODINGS/CODING/COMPUMETHOD/IDREF</i> 
        /// that were found in the FIBEX file.
        /// </returns>
        public int GetCODINGType_NUM_COMPUMETHODS(string idRef)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHODS.Count",
                    idRef));

            // Codings of the whole file are indexed, regardless of the selected cluster.
            return codingTypeDict[idRef].COMPUMETHODS.Count;
        }


        /// <summary>
        /// Method used to access wild card attribute value of <i>CODING</i>
        /// elements.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param> 
        /// <returns>
        /// Returns true is the wild card attribute exists
        /// found in the node set 
        /// <i>PROCESSINGINFORMATION/CODINGS/CODING/COMPUMETHOD</i>
        /// element from the <i>FIBEX</i> file.
        /// </returns>
        public bool GetCODINGType_COMPUMETHOD_HAS_UNITREF(string idRef, int compuMethodIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].(UNITREF!=null)",
                    idRef,
                    compuMethodIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];
            // Call this before GetCODINGType_COMPUMETHOD_UNITREF, which reads UNITREF without a
            // null check.
            return !(null == compuMethod.UNITREF);
        }


        /// <summary>
        /// Method used to access wild card attribute value of <i>CODING</i>
        /// elements.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param> 
        /// <returns>
        /// Returns attribute value of <i>@IDREF</i>
        /// found in the node set 
        /// <i>PROCESSINGINFORMATION/CODINGS/CODING/COMPUMETHOD/UNITREF</i>
        /// element from the <i>FIBEX</i> file.
        /// </returns>
        public string GetCODINGType_COMPUMETHOD_UNITREF(string idRef, int compuMethodIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].UNITREF.IDREF",
                    idRef,
                    compuMethodIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];
            return compuMethod.UNITREF.IDREF;
        }


        /// <summary>
        /// Gets the number of PHYSCONSTR elements in
        /// <i>CODING</i>. Note that the FIBEX schema  does not restrict the
        /// number of elements so that more than one PHYSCONSTR element could
        /// occur in FIBEX.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param> 
        /// <returns>
        /// Number of elements <i>.../COMPUMETHOD/PHYSCONSTR</i> that were found in the FIBEX file.
        /// </returns>
        public int GetCODINGType_COMPUMETHOD_NUM_PHYSCONSTRS(string idRef, int compuMethodIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].PHYSCONSTRS.Count",
                    idRef,
                    compuMethodIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            // An absent PHYSCONSTRS element counts as zero constraints rather than throwing.
            if (compuMethod.PHYSCONSTRS == null)
            {
                return 0;
            }

            return compuMethod.PHYSCONSTRS.Count;
        }


        /// <summary>
        /// Method used to access the wild card attribute value of
        /// the <i>VALIDITY</i> attribute of the <i>PHYSCONSTR</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param> 
        /// <param name="constraintIndex">Index of the constraint node.</param>
        /// <returns>
        /// Returns enumeration of attribute <i>COMPUMETHOD/PHYSCONSTR/VALIDITY</i>
        /// from the <i>FIBEX</i> file.
        /// </returns>
        public BusCodingInterval.BusCodingValidity
            GetCODINGType_COMPUMETHOD_PHYSCONSTR_VALIDITY(
            string idRef,
            int compuMethodIndex,
            int constraintIndex)
        {
            CallStack.Add(string.Format(
                   "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].PHYSCONSTRS.[{2}].VALIDITY",
                    idRef,
                    compuMethodIndex,
                    constraintIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            // Each FIBEX validity maps to the value of the same name; anything else gives NONE.
            switch (compuMethod.PHYSCONSTRS[constraintIndex].VALIDITY)
            {
                case VALIDITY.ERROR:
                    {
                        return BusCodingInterval.BusCodingValidity.ERROR;
                    }
                case VALIDITY.NOTAVAILABLE:
                    {
                        return BusCodingInterval.BusCodingValidity.NOTAVAILABLE;
                    }
                case VALIDITY.NOTDEFINED:
                    {
                        return BusCodingInterval.BusCodingValidity.NOTDEFINED;
                    }
                case VALIDITY.NOTVALID:
                    {
                        return BusCodingInterval.BusCodingValidity.NOTVALID;
                    }
                case VALIDITY.OTHER:
                    {
                        return BusCodingInterval.BusCodingValidity.OTHER;
                    }
                case VALIDITY.VALID:
                    {
                        return BusCodingInterval.BusCodingValidity.VALID;
                    }
                default:
                    {
                        return BusCodingInterval.BusCodingValidity.NONE;
                    }
            }
        }


        /// <summary>
        /// Method used to access the wild card attribute value of
        /// the <i>LOWERLIMIT/VALUE</i> attribute of the <i>PHYSCONSTR</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="constraintIndex">Index of the constraint node
        /// (second key value).</param>
        /// <returns>
        /// Returns <i>LOWERLIMIT/VALUE</i> attribute value from the FIBEX file.
        /// </returns>
        public object GetCODINGType_COMPUMETHOD_PHYSCONSTR_LOWERLIMIT_VALUE(
            string idRef,
            int compuMethodIndex,
            int constraintIndex)
        {
            CallStack.Add(string.Format(
                   "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].PHYSCONSTRS.[{2}].LOWERLIMIT.Value",
                    idRef,
                    compuMethodIndex,
                    constraintIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];
            // The value is returned as deserialized, so its runtime type follows the schema class
            // and callers must convert it.
            return compuMethod.PHYSCONSTRS[constraintIndex].LOWERLIMIT.Value;
        }


        /// <summary>
        /// Method used to access the wild card attribute value of
        /// the <i>UPPERLIMIT/VALUE</i> attribute of the <i>PHYSCONSTR</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="constraintIndex">Index of the constraint node
        /// (second key value).</param>
        /// <returns>
        /// Returns <i>UPPERLIMIT/VALUE</i> attribute value from the FIBEX file.
        /// </returns>
        public object GetCODINGType_COMPUMETHOD_PHYSCONSTR_UPPERLIMIT_VALUE(
            string idRef,
            int compuMethodIndex,
            int constraintIndex)
        {
            CallStack.Add(string.Format(
                   "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].PHYSCONSTRS.[{2}].UPPERLIMIT.Value",
                    idRef,
                    compuMethodIndex,
                    constraintIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];
            return compuMethod.PHYSCONSTRS[constraintIndex].UPPERLIMIT.Value;
        }


        /// <summary>
        /// Method used to access attribute value of <i>INTERVALTYPE</i>
        /// belonging to the first key of <i>PROCESSINGINFORMATION/CODINGS/CODING
        /// /COMPUMETHOD</i> node set and the second key of <i>PHYSCONSTR</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="constraintIndex">Index of the constraint node
        /// (second key value).</param>
        /// <returns>
        /// Returns enumeration of attribute <i>INTERVALTYPE</i> of <i>LOWERLIMIT</i> element 
        /// and wild card attribute value of <i>PHYSCONSTR</i> element.
        /// </returns>
        public BusCodingInterval.BusCodingIntervalType
            GetCODINGType_COMPUMETHOD_PHYSCONSTR_LOWERLIMIT_INTERVALTYPE(
            string idRef,
            int compuMethodIndex,
            int constraintIndex)
        {
            CallStack.Add(string.Format(
                   "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].PHYSCONSTRS.[{2}].LOWERLIMIT.INTERVALTYPE",
                    idRef,
                    compuMethodIndex,
                    constraintIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            // CLOSED, INFINITE and OPEN map to the same names; anything else gives NONE.
            switch (compuMethod.PHYSCONSTRS[constraintIndex].LOWERLIMIT.INTERVALTYPE1)
            {
                case INTERVALTYPEINTERVALTYPE.CLOSED:
                    {
                        return BusCodingInterval.BusCodingIntervalType.CLOSED;
                    }
                case INTERVALTYPEINTERVALTYPE.INFINITE:
                    {
                        return BusCodingInterval.BusCodingIntervalType.INFINITE;
                    }
                case INTERVALTYPEINTERVALTYPE.OPEN:
                    {
                        return BusCodingInterval.BusCodingIntervalType.OPEN;
                    }
                default:
                    {
                        return BusCodingInterval.BusCodingIntervalType.NONE;
                    }
            }
        }


        /// <summary>
        /// Method used to access the interval type of the <i>UPPERLIMIT/INTERVALTYPE</i> 
        /// attribute of the <i>PHYSCONSTR</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="constraintIndex">Index of the constraint node
        /// (second key value).</param>
        /// <returns>
        /// Returns enumeration of attribute <i>INTERVALTYPE</i> of <i>UPPERLIMIT</i>.
        /// </returns>
        public BusCodingInterval.BusCodingIntervalType
            GetCODINGType_COMPUMETHOD_PHYSCONSTR_UPPERLIMIT_INTERVALTYPE(
            string idRef,
            int compuMethodIndex,
            int constraintIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].PHYSCONSTRS.[{2}].UPPERLIMIT.INTERVALTYPE",
                    idRef,
                    compuMethodIndex,
                    constraintIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            switch (compuMethod.PHYSCONSTRS[constraintIndex].UPPERLIMIT.INTERVALTYPE1)
            {
                case INTERVALTYPEINTERVALTYPE.CLOSED:
                    {
                        return BusCodingInterval.BusCodingIntervalType.CLOSED;
                    }
                case INTERVALTYPEINTERVALTYPE.INFINITE:
                    {
                        return BusCodingInterval.BusCodingIntervalType.INFINITE;
                    }
                case INTERVALTYPEINTERVALTYPE.OPEN:
                    {
                        return BusCodingInterval.BusCodingIntervalType.OPEN;
                    }
                default:
                    {
                        return BusCodingInterval.BusCodingIntervalType.NONE;
                    }
            }
        }


        /// <summary>
        /// Gets the number of INTERNALCONSTR elements in
        /// <i>CODING</i>. Note that the FIBEX schema  does not restrict the
        /// number of elements so that more than one INTERNALCONSTR element could
        /// occur in FIBEX.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param> 
        /// <returns>
        /// Number of elements <i>.../COMPUMETHOD/INTERNALCONSTR</i> that were found in the FIBEX file.
        /// </returns>
        public int GetCODINGType_COMPUMETHOD_NUM_INTERNALCONSTRS(string idRef, int compuMethodIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].INTERNALCONSTRS.Count",
                    idRef,
                    compuMethodIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            // An absent INTERNALCONSTRS element counts as zero constraints rather than throwing.
            if (compuMethod.INTERNALCONSTRS == null)
            {
                return 0;
            }

            return compuMethod.INTERNALCONSTRS.Count;
        }


        /// <summary>
        /// Method used to access the wild card attribute value of
        /// the <i>VALIDITY</i> attribute of the <i>INTERNALCONSTR</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param> 
        /// <param name="constraintIndex">Index of the constraint node.
        /// </param>
        /// <returns>
        /// Returns enumeration of attribute <i>COMPUMETHOD/INTERNALCONSTR/VALIDITY</i>
        /// from the <i>FIBEX</i> file.
        /// </returns>
        public BusCodingInterval.BusCodingValidity
            GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_VALIDITY(
            string idRef,
            int compuMethodIndex,
            int constraintIndex)
        {
            CallStack.Add(string.Format(
                   "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].INTERNALCONSTRS.[{2}].VALIDITY",
                    idRef,
                    compuMethodIndex,
                    constraintIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            // Each FIBEX validity maps to the value of the same name; anything else gives NONE.
            switch (compuMethod.INTERNALCONSTRS[constraintIndex].VALIDITY)
            {
                case VALIDITY.ERROR:
                    {
                        return BusCodingInterval.BusCodingValidity.ERROR;
                    }
                case VALIDITY.NOTAVAILABLE:
                    {
                        return BusCodingInterval.BusCodingValidity.NOTAVAILABLE;
                    }
                case VALIDITY.NOTDEFINED:
                    {
                        return BusCodingInterval.BusCodingValidity.NOTDEFINED;
                    }
                case VALIDITY.NOTVALID:
                    {
                        return BusCodingInterval.BusCodingValidity.NOTVALID;
                    }
                case VALIDITY.OTHER:
                    {
                        return BusCodingInterval.BusCodingValidity.OTHER;
                    }
                case VALIDITY.VALID:
                    {
                        return BusCodingInterval.BusCodingValidity.VALID;
                    }
                default:
                    {
                        return BusCodingInterval.BusCodingValidity.NONE;
                    }
            }
        }


        /// <summary>
        /// Method used to access the wild card attribute value of
        /// the <i>LOWERLIMIT/VALUE</i> attribute of the <i>INTERNALCONSTR</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="constraintIndex">Index of the constraint node
        /// (second key value).</param>
        /// <returns>
        /// Returns <i>LOWERLIMIT/VALUE</i> attribute value from the FIBEX file.
        /// </returns>
        public object GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_LOWERLIMIT_VALUE(
            string idRef,
            int compuMethodIndex,
            int constraintIndex)
        {
            CallStack.Add(string.Format(
                   "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].INTERNALCONSTRS.[{2}].LOWERLIMIT.Value",
                    idRef,
                    compuMethodIndex,
                    constraintIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];
            return compuMethod.INTERNALCONSTRS[constraintIndex].LOWERLIMIT.Value;
        }


        /// <summary>
        /// Method used to access the wild card attribute value of
        /// the <i>UPPERLIMIT/VALUE</i> attribute of the <i>INTERNALCONSTR</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="constraintIndex">Index of the constraint node
        /// (second key value).</param>
        /// <returns>
        /// Returns <i>UPPERLIMIT/VALUE</i> attribute value from the FIBEX file.
        /// </returns>
        public object GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_UPPERLIMIT_VALUE(
            string idRef,
            int compuMethodIndex,
            int constraintIndex)
        {
            CallStack.Add(string.Format(
                   "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].INTERNALCONSTRS.[{2}].UPPERLIMIT.Value",
                    idRef,
                    compuMethodIndex,
                    constraintIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];
            return compuMethod.INTERNALCONSTRS[constraintIndex].UPPERLIMIT.Value;
        }


        /// <summary>
        /// Method used to access attribute value of <i>INTERVALTYPE</i>
        /// belonging to the first key of <i>PROCESSINGINFORMATION/CODINGS/CODING
        /// /COMPUMETHOD</i> node set and the second key of <i>INTERNALCONSTR</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="constraintIndex">Index of the constraint node
        /// (second key value).</param>
        /// <returns>
        /// Returns enumeration of attribute <i>INTERVALTYPE</i> of <i>LOWERLIMIT</i> element 
        /// and wild card attribute value of <i>INTERNALCONSTR</i> element.
        /// </returns>
        public BusCodingInterval.BusCodingIntervalType
            GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_LOWERLIMIT_INTERVALTYPE(
            string idRef,
            int compuMethodIndex,
            int constraintIndex)
        {
            CallStack.Add(string.Format(
                   "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].INTERNALCONSTRS.[{2}].LOWERLIMIT.INTERVALTYPE",
                    idRef,
                    compuMethodIndex,
                    constraintIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            // CLOSED, INFINITE and OPEN map to the same names; anything else gives NONE.
            switch (compuMethod.INTERNALCONSTRS[constraintIndex].LOWERLIMIT.INTERVALTYPE1)
            {
                case INTERVALTYPEINTERVALTYPE.CLOSED:
                    {
                        return BusCodingInterval.BusCodingIntervalType.CLOSED;
                    }
                case INTERVALTYPEINTERVALTYPE.INFINITE:
                    {
                        return BusCodingInterval.BusCodingIntervalType.INFINITE;
                    }
                case INTERVALTYPEINTERVALTYPE.OPEN:
                    {
                        return BusCodingInterval.BusCodingIntervalType.OPEN;
                    }
                default:
                    {
                        return BusCodingInterval.BusCodingIntervalType.NONE;
                    }
            }
        }


        /// <summary>
        /// Method used to access the interval type of the <i>UPPERLIMIT/INTERVALTYPE</i> 
        /// attribute of the <i>INTERNALCONSTR</i> element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="constraintIndex">Index of the constraint node
        /// (second key value).</param>
        /// <returns>
        /// Returns enumeration of attribute <i>INTERVALTYPE</i> of <i>UPPERLIMIT</i>.
        /// </returns>
        public BusCodingInterval.BusCodingIntervalType
            GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_UPPERLIMIT_INTERVALTYPE(
            string idRef,
            int compuMethodIndex,
            int constraintIndex)
        {
            CallStack.Add(string.Format(
                   "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].INTERNALCONSTRS.[{2}].UPPERLIMIT.INTERVALTYPE",
                    idRef,
                    compuMethodIndex,
                    constraintIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            switch (compuMethod.INTERNALCONSTRS[constraintIndex].UPPERLIMIT.INTERVALTYPE1)
            {
                case INTERVALTYPEINTERVALTYPE.CLOSED:
                    {
                        return BusCodingInterval.BusCodingIntervalType.CLOSED;
                    }
                case INTERVALTYPEINTERVALTYPE.INFINITE:
                    {
                        return BusCodingInterval.BusCodingIntervalType.INFINITE;
                    }
                case INTERVALTYPEINTERVALTYPE.OPEN:
                    {
                        return BusCodingInterval.BusCodingIntervalType.OPEN;
                    }
                default:
                    {
                        return BusCodingInterval.BusCodingIntervalType.NONE;
                    }
            }
        }


        /// <summary>
        /// Method used to access wild card attribute value of <i>CODING</i>
        /// elements.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param> 
        /// <returns>
        /// Returns wild card attribute
        /// value <i>CODINGS/CODING/COMPUMETHODS/COMPUMETHOD/SHORTNAME</i>
        /// from the <i>FIBEX</i> file.
        /// </returns>
        public string GetCODINGType_COMPUMETHOD_SHORTNAME(string idRef, int compuMethodIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].SHORTNAME",
                    idRef,
                    compuMethodIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];
            return compuMethod.SHORTNAME;
        }


        /// <summary>
        /// Method used to extract the compu category by wich for example the scale
        /// factor is applied to a coded value.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param>
        /// <returns>
        /// Returns the category of how to convert a coded value into a physical 
        /// value.
        /// </returns>
        public BusCoding.BusCodingCompuMethod
            GetCODINGType_COMPUMETHOD_CATEGORY(string idRef, int compuMethodIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].CATEGORY",
                    idRef,
                    compuMethodIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            // Only the five listed categories are carried over; FORMULA and any other category
            // fall back to IDENTICAL with a warning.
            switch (compuMethod.CATEGORY)
            {
                case COMPUCATEGORY.TEXTTABLE:
                    {
                        return BusCoding.BusCodingCompuMethod.TEXTTABLE;
                    }
                case COMPUCATEGORY.LINEAR:
                    {
                        return BusCoding.BusCodingCompuMethod.LINEAR;
                    }
                case COMPUCATEGORY.IDENTICAL:
                    {
                        return BusCoding.BusCodingCompuMethod.IDENTICAL;
                    }
                case COMPUCATEGORY.SCALELINEAR:
                    {
                        return BusCoding.BusCodingCompuMethod.SCALELINEAR;
                    }
                case COMPUCATEGORY.TABNOINTP:
                    {
                        return BusCoding.BusCodingCompuMethod.TABNOINTP;
                    }
                case COMPUCATEGORY.FORMULA:
                default:
                    {
                        Add2WarnStack(string.Format(
                                "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].CATEGORY {2} NOT SUPPORTED.",
                                idRef,
                                compuMethodIndex,
                                compuMethod.CATEGORY));

                        // IDENTICAL is the fallback, so an unsupported method decodes values
                        // unscaled; the warning stack records where this happened.
                        return BusCoding.BusCodingCompuMethod.IDENTICAL;
                    }
            }
        }


        /// <summary>
        /// Get the number of compu scales in the COMPUMETHOD element.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param> 
        /// <returns>
        /// Returns the number of elements <i>COMPUINTERNALTOPHYS/COMPUSCALES</i> 
        /// found in the FIBEX file.
        /// </returns>
        public int GetCODINGType_COMPUMETHOD_NUM_COMPUSCALES(string idRef, int compuMethodIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].COMPUINTERNALTOPHYS.COMPUSCALES.Count",
                    idRef,
                    compuMethodIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            // A method without COMPUINTERNALTOPHYS, or with it but no scales, counts as zero
            // scales.
            if (compuMethod.COMPUINTERNALTOPHYS == null)
            {
                return 0;
            }

            if (compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES == null)
            {
                return 0;
            }

            return compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES.Count;
        }


        /// <summary>
        /// Get the value of the lower limit member of the compu scale
        /// entries.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param> 
        /// <param name="compuScaleIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD.COMPUINTERNALTOPHYS.COMPUSCALE</i>
        /// element.
        /// </param> 
        /// <returns>
        /// Returns the wild card element value of
        /// <i>COMPUINTERNALTOPHYS/COMPUSCALES/STATNEXT/COMPUSCALE/LOWERLIMIT/VALUE</i>.
        /// </returns>
        public object GetCODINGType_COMPUMETHOD_COMPUSCALE_LOWERLIMIT_VALUE(string idRef, int compuMethodIndex, int compuScaleIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].COMPUINTERNALTOPHYS.COMPUSCALES[{2}].LOWERLIMIT.VALUE",
                    idRef,
                    compuMethodIndex,
                    compuScaleIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            // A missing lower limit is read as unbounded below and returned as a boxed
            // double.MinValue.
            if (compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex].LOWERLIMIT == null)
            {
                return double.MinValue;
            }

            return compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex].LOWERLIMIT.Value;
        }


        /// <summary>
        /// Get the value of the upper limit member of the compu scale
        /// entries.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param> 
        /// <param name="compuScaleIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD.COMPUINTERNALTOPHYS.COMPUSCALE</i>
        /// element.
        /// </param> 
        /// <returns>
        /// Returns the wild card element value of
        /// <i>COMPUINTERNALTOPHYS/COMPUSCALES/STATNEXT/COMPUSCALE/UPPERLIMIT/VALUE</i>.
        /// </returns>
        public object GetCODINGType_COMPUMETHOD_COMPUSCALE_UPPERLIMIT_VALUE(string idRef, int compuMethodIndex, int compuScaleIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].COMPUINTERNALTOPHYS.COMPUSCALES[{2}].UPPERLIMIT.VALUE",
                    idRef,
                    compuMethodIndex,
                    compuScaleIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            // A missing upper limit is read as unbounded above and returned as a boxed
            // double.MaxValue.
            if (compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex].UPPERLIMIT == null)
            {
                return double.MaxValue;
            }
            return compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex].UPPERLIMIT.Value;
        }


        /// <summary>
        /// Method used to access attribute value of <i>INTERVALTYPE</i>
        /// belonging to the first key of <i>PROCESSINGINFORMATION/CODINGS/CODING
        /// /COMPUMETHOD</i> node set and the second key of <i>LOWERLIMIT</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param> 
        /// <param name="compuScaleIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD.COMPUINTERNALTOPHYS.COMPUSCALE</i>
        /// element.
        /// </param> 
        /// <returns>
        /// Returns enumeration of attribute value
        /// <i>COMPUSCALE/LOWERLIMIT/INTERVALTYPE</i>.
        /// </returns>
        public BusCodingInterval.BusCodingIntervalType
            GetCODINGType_COMPUMETHOD_COMPUSCALE_LOWERLIMIT_INTERVALTYPE(
            string idRef,
            int compuMethodIndex,
            int compuScaleIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].COMPUINTERNALTOPHYS.COMPUSCALES[{2}].LOWERLIMIT.INTERVALTYPE",
                    idRef,
                    compuMethodIndex,
                    compuScaleIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            // A missing lower limit gives NONE, matching the double.MinValue returned for its
            // value.
            if (compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex].LOWERLIMIT == null)
            {
                return BusCodingInterval.BusCodingIntervalType.NONE;
            }

            switch (compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex].LOWERLIMIT.INTERVALTYPE1)
            {
                case INTERVALTYPEINTERVALTYPE.CLOSED:
                    {
                        return BusCodingInterval.BusCodingIntervalType.CLOSED;
                    }
                case INTERVALTYPEINTERVALTYPE.INFINITE:
                    {
                        return BusCodingInterval.BusCodingIntervalType.INFINITE;
                    }
                case INTERVALTYPEINTERVALTYPE.OPEN:
                    {
                        return BusCodingInterval.BusCodingIntervalType.OPEN;
                    }
                default:
                    {
                        return BusCodingInterval.BusCodingIntervalType.NONE;
                    }
            }
        }


        /// <summary>
        /// Method used to access attribute value of <i>INTERVALTYPE</i>
        /// belonging to the first key of <i>PROCESSINGINFORMATION/CODINGS/CODING
        /// /COMPUMETHOD</i> node set and the second key of <i>UPPERLIMIT</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element. Just later on the corresponding physical unit is needed.
        /// </param> 
        /// <param name="compuScaleIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD.COMPUINTERNALTOPHYS.COMPUSCALE</i>
        /// element.
        /// </param> 
        /// <returns>
        /// Returns enumeration of attribute value
        /// <i>COMPUSCALE/UPPERLIMIT/INTERVALTYPE</i>.
        /// </returns>
        public BusCodingInterval.BusCodingIntervalType
            GetCODINGType_COMPUMETHOD_COMPUSCALE_UPPERLIMIT_INTERVALTYPE(
            string idRef,
            int compuMethodIndex,
            int compuScaleIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].COMPUINTERNALTOPHYS.COMPUSCALES[{2}].UPPERLIMIT.INTERVALTYPE",
                    idRef,
                    compuMethodIndex,
                    compuScaleIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];

            // A missing upper limit gives NONE, matching the double.MaxValue returned for its
            // value.
            if (compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex].UPPERLIMIT == null)
            {
                return BusCodingInterval.BusCodingIntervalType.NONE;
            }

            switch (compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex].UPPERLIMIT.INTERVALTYPE1)
            {
                case INTERVALTYPEINTERVALTYPE.CLOSED:
                    {
                        return BusCodingInterval.BusCodingIntervalType.CLOSED;
                    }
                case INTERVALTYPEINTERVALTYPE.INFINITE:
                    {
                        return BusCodingInterval.BusCodingIntervalType.INFINITE;
                    }
                case INTERVALTYPEINTERVALTYPE.OPEN:
                    {
                        return BusCodingInterval.BusCodingIntervalType.OPEN;
                    }
                default:
                    {
                        return BusCodingInterval.BusCodingIntervalType.NONE;
                    }
            }
        }


        /// <summary>
        /// Method used to access wild card attribute value of the
        /// <i>COMPUSCALE/COMPUCONST</i> found in the first to
        /// keys of the node
        /// <i>COMPUINTERNALTOPHYS/COMPUSCALES/STATNEXT/COMPUSCALE/COMPUCONST</i>
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="compuScaleIndex">The attribute is accessed 
        /// through the level index of the 
        /// <i>CODING.COMPUMETHOD.COMPUINTERNALTOPHYS.COMPUSCALE</i> 
        /// element (second key value).</param>
        /// <returns>
        /// Returns the wild card element found at <i>COMPUSCALE/COMPUCONST</i>
        /// </returns>
        public object GetCODINGType_COMPUMETHOD_COMPUSCALE_COMPUCONST(
            string idRef, 
            int compuMethodIndex, 
            int compuScaleIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].COMPUINTERNALTOPHYS.COMPUSCALES[{2}].COMPUCONST",
                    idRef,
                    compuMethodIndex,
                    compuScaleIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];
            COMPUSCALE compuScale = 
                compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex];

            // Scales holding rational coefficients instead of a constant give null and a warning.
            if (compuScale.Item is COMPUSCALECOMPUCONST)
            {
                COMPUSCALECOMPUCONST compuConst =
                    compuScale.Item as COMPUSCALECOMPUCONST;

                return compuConst.Item;
            }
            else
            {
                Add2WarnStack(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].COMPUINTERNALTOPHYS.COMPUSCALES[{2}].COMPUCONST is null.",
                    idRef,
                    compuMethodIndex,
                    compuScaleIndex));
                return null;
            }
        }


        /// <summary>
        /// Determines the number numerator coefficients in
        /// <i>PROCESSINGINFORMATION/CODINGS/CODING/ COMPUMETHOD/
        /// COMPUINTERNALTOPHYS/COMPUSCALES/STATNEXT/COMPUSCALE/COMPURATIONALCOEFFS/</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="compuScaleIndex">The attribute is accessed 
        /// through the level index of the 
        /// <i>CODING.COMPUMETHOD.COMPUINTERNALTOPHYS.COMPUSCALE</i> 
        /// element (second key value).</param>
        /// <returns>
        /// Returns the number of occurences of element <i>COMPUMETHOD/COMPUINTERNALTOPHYS/
        /// COMPUSCALES/STATNEXT/COMPUSCALE/COMPURATIONALCOEFFS/COMPUNUMERATOR</i>
        /// in the FIBEX. 
        /// </returns>
        public int GetCODINGType_COMPUMETHOD_COMPUSCALE_NUM_NUMERATORCOEFFS(
            string idRef,
            int compuMethodIndex,
            int compuScaleIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].COMPUINTERNALTOPHYS.COMPUSCALES[{2}].COMPUNUMERATOR.Count",
                    idRef,
                    compuMethodIndex,
                    compuScaleIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];
            COMPUSCALE compuScale =
                compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex];

            // Scales without rational coefficients report 0 numerators, as a constant scale does.
            if (compuScale.Item is COMPURATIONALCOEFFS)
            {
                COMPURATIONALCOEFFS compuRational =
                    compuScale.Item as COMPURATIONALCOEFFS;

                    return compuRational.COMPUNUMERATOR.Count;
            }

            return 0;
        }


        /// <summary>
        /// Determines the number denominator coefficients in
        /// <i>PROCESSINGINFORMATION/CODINGS/CODING/ COMPUMETHOD/
        /// COMPUINTERNALTOPHYS/COMPUSCALES/STATNEXT/COMPUSCALE/COMPURATIONALCOEFFS/</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="compuScaleIndex">The attribute is accessed 
        /// through the level index of the 
        /// <i>CODING.COMPUMETHOD.COMPUINTERNALTOPHYS.COMPUSCALE</i> 
        /// element (second key value).</param>
        /// <returns>
        /// Returns the number of occurences of element <i>COMPUMETHOD/COMPUINTERNALTOPHYS/
        /// COMPUSCALES/STATNEXT/COMPUSCALE/COMPURATIONALCOEFFS/COMPUDENOMINATOR</i>
        /// in the FIBEX. 
        /// </returns>
        public int GetCODINGType_COMPUMETHOD_COMPUSCALE_NUM_DENOMINATORCOEFFS(
            string idRef,
            int compuMethodIndex,
            int compuScaleIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].COMPUINTERNALTOPHYS.COMPUSCALES[{2}].COMPUDENOMINATOR.Count",
                    idRef,
                    compuMethodIndex,
                    compuScaleIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];
            COMPUSCALE compuScale =
                compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex];

            // Scales without rational coefficients report 0 denominators.
            if (compuScale.Item is COMPURATIONALCOEFFS)
            {
                COMPURATIONALCOEFFS compuRational =
                    compuScale.Item as COMPURATIONALCOEFFS;

                return compuRational.COMPUDENOMINATOR.Count;
            }

            return 0;
        }


        /// <summary>
        /// Wild card attribute of
        /// <i>COMPUINTERNALTOPHYS/COMPUSCALES/STATNEXT/COMPUSCALE/COMPURATIONALCOEFFS
        /// /COMPUNUMERATOR</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="compuScaleIndex">The attribute is accessed 
        /// through the level index of the 
        /// <i>CODING.COMPUMETHOD.COMPUINTERNALTOPHYS.COMPUSCALE</i> 
        /// element (second key value).</param>
        /// <param name="coeffIndex">Index allowing to traverse the
        /// coefficients elements.</param>
        /// <returns>
        /// Value of coeffIndexth valure of 
        /// <i>COMPUMETHOD/COMPUINTERNALTOPHYS/
        /// COMPUSCALES/STATNEXT/COMPUSCALE/COMPURATIONALCOEFFS/COMPUNUMERATOR</i>
        /// in the FIBEX. 
        /// </returns>
        public object GetCODINGType_COMPUMETHOD_COMPUSCALE_NUMERATORCOEFF(
            string idRef,
            int compuMethodIndex,
            int compuScaleIndex,
            int coeffIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].COMPUINTERNALTOPHYS.COMPUSCALES[{2}].COMPUNUMERATOR[{3}]",
                    idRef,
                    compuMethodIndex,
                    compuScaleIndex,
                    coeffIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];
            COMPUSCALE compuScale = compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex];
            // Precondition: the scale holds rational coefficients (a count above 0 from the NUM
            // accessor); otherwise the cast gives null and the next line throws.
            COMPURATIONALCOEFFS compuRational =
                compuScale.Item as COMPURATIONALCOEFFS;

            return compuRational.COMPUNUMERATOR[coeffIndex];
        }


        /// <summary>
        /// Wild card attribute of
        /// <i>COMPUINTERNALTOPHYS/COMPUSCALES/STATNEXT/COMPUSCALE/COMPURATIONALCOEFFS
        /// /COMPUDENOMINATOR</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <param name="compuMethodIndex">The attribute is accessed 
        /// through the level index of the <i>CODING.COMPUMETHOD</i>
        /// element (first key value).</param> 
        /// <param name="compuScaleIndex">The attribute is accessed 
        /// through the level index of the 
        /// <i>CODING.COMPUMETHOD.COMPUINTERNALTOPHYS.COMPUSCALE</i> 
        /// element (second key value).</param>
        /// <param name="coeffIndex">Index allowing to traverse the
        /// coefficients elements.</param>
        /// <returns>
        /// Value of coeffIndexth valure of 
        /// <i>COMPUMETHOD/COMPUINTERNALTOPHYS/
        /// COMPUSCALES/STATNEXT/COMPUSCALE/COMPURATIONALCOEFFS/COMPUDENOMINATOR</i>
        /// in the FIBEX. 
        /// </returns>
        public object GetCODINGType_COMPUMETHOD_COMPUSCALE_DENOMINATORCOEFF(
            string idRef,
            int compuMethodIndex,
            int compuScaleIndex,
            int coeffIndex)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].COMPUMETHOD[{1}].COMPUINTERNALTOPHYS.COMPUSCALES[{2}].COMPUDENOMINATOR[{3}]",
                    idRef,
                    compuMethodIndex,
                    compuScaleIndex,
                    coeffIndex));

            COMPUMETHOD compuMethod = codingTypeDict[idRef].COMPUMETHODS[compuMethodIndex];
            COMPUSCALE compuScale = compuMethod.COMPUINTERNALTOPHYS.COMPUSCALES[compuScaleIndex];
            // Precondition: the scale holds rational coefficients; otherwise the cast gives null
            // and the next line throws.
            COMPURATIONALCOEFFS compuRational =
                compuScale.Item as COMPURATIONALCOEFFS;
            
            return compuRational.COMPUDENOMINATOR[coeffIndex];
        }


        /// <summary>
        /// Method used to access the data type of the signal as it is
        /// transmitted on the bus.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>CODINGS/CODING</i>
        /// element.</param>
        /// <returns>
        /// Returns a torneTec enumeration from 
        /// <i>PROCESSINGINFORMATION/CODINGS/BASEDATATYPE</i>.
        /// </returns>
        public BusCoding.BusCodingDataType GetCODINGType_CODEDTYPE(string idRef)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].CODEDTYPE.BASEDATATYPE",
                    idRef));

            CODINGTYPE coding = codingTypeDict[idRef];

            // Default
            BusCoding.BusCodingDataType dt = BusCoding.BusCodingDataType.INT64;

            // INT64 is kept when CODEDTYPE is absent or its BASEDATATYPE attribute is not
            // specified.
            if (coding.CODEDTYPE != null)
            {
                if (coding.CODEDTYPE.BASEDATATYPESpecified)
                {
                    dt = Fibex2BusCodingEnum(coding.CODEDTYPE.BASEDATATYPE);
                }
            }

            return dt;
        }


        /// <summary>
        /// Method used to access the physical data type of the signal.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i> of the 
        /// <i>CODINGS/CODING</i>
        /// element.</param>
        /// <returns>
        /// Returns a torneTec enumeration from 
        /// <i>PROCESSINGINFORMATION/CODINGS/PHYSICALTYPE/BASEDATATYPE</i>.
        /// </returns>
        public BusCoding.BusCodingDataType GetCODINGType_PHYSICALTYPE(string idRef)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.CODINGS[{0}].PHYSICALTYPE.BASEDATATYPE",
                    idRef));

            CODINGTYPE coding = codingTypeDict[idRef];

            // Default  
            BusCoding.BusCodingDataType dt = GetCODINGType_CODEDTYPE(idRef);

            if (coding.PHYSICALTYPE != null)
            {
                if (coding.PHYSICALTYPE.BASEDATATYPESpecified)
                {
                    dt = Fibex2BusCodingEnum((CODEDTYPEBASEDATATYPE)coding.PHYSICALTYPE.BASEDATATYPE);
                }
            }

            return dt;
        }


        /// <summary>
        /// Method used to access the value of the bit length of an
        /// identifier.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <returns>
        /// Returns the value <i>PROCESSINGINFORMATION/CODINGS/BITLENGTH</i> as
        /// specified in the FIBEX file.
        /// </returns>
        public uint GetCODINGType_BITLENGTH(string idRef)
        {
            CODINGTYPE coding = codingTypeDict[idRef];

            // Default
            uint bitLen = 0;

            // Precondition: the coding has a CODEDTYPE; its Items pair up with ItemsElementName by
            // position.
            for (int i = 0; i < coding.CODEDTYPE.Items.Length; i++)
            {
                switch (coding.CODEDTYPE.ItemsElementName[i])
                {
                    case ItemsChoiceType.BITLENGTH:
                        {
                            CallStack.Add(string.Format(
                                    "PROCESSINGINFORMATION.CODINGS[{0}].CODEDTYPE.BITLENGTH",
                                    idRef));

                            // If several BITLENGTH items exist, the last one wins; with none the
                            // result stays 0.
                            bitLen = coding.CODEDTYPE.Items[i];
                            break;
                        }
                    case ItemsChoiceType.MAXLENGTH:
                    case ItemsChoiceType.MINLENGTH:
                    // Every MINLENGTH or MAXLENGTH item adds a warning, even when a BITLENGTH item
                    // is also present.
                    default:
                        {
                            Add2WarnStack(string.Format(
                                "PROCESSINGINFORMATION.CODINGS[{0}].CODEDTYPE.BITLENGTH NOT FOUND.",
                                idRef));
                            break;
                        }
                }
            }

            return bitLen;
        }
        #endregion


        #region Methods relevant to the unit element

        /// <summary>
        /// Method used to access wild card attribute value 
        /// <i>UNIT/DISPLAYNAME</i>.
        /// </summary>
        /// <param name="idRef">The attribute is accessed 
        /// through the attribute value of <i>ID</i>.</param>
        /// <returns>
        /// Returns <i>DISPLAYNAME</i> of the unit identified by
        /// <i>PROCESSINGINFORMATION/UNITSPEC/UNITS/UNIT/ID</i>.
        /// </returns>
        public string GetUNIT_DISPLAYNAME(string idRef)
        {
            CallStack.Add(string.Format(
                    "PROCESSINGINFORMATION.UNITSPEC.UNITS[{0}].DISPLAYNAME",
                    idRef));

            return unitTypeDict[idRef].DISPLAYNAME;
        }
        #endregion

        /// <summary>
        /// Helper function used to return the FIBEX element ECU.
        /// </summary>
        /// <param name="ID">The attribute value <i>ELEMENTS/ECUS/ECU/ID</i>.
        /// of the FIBEX element ECU.</param>
        /// <returns>
        /// FIBEX element <i>ELEMENTS/ECUS/ECU</i>.
        /// </returns>
        public ECUTYPE GetEcuType(string ID)
        {
            return ecuTypeDict[ID];
        }


        /// <summary>
        /// Helper function used to return the FIBEX element CONTROLLER.
        /// </summary>
        /// <param name="ID">The attribute value <i>/ELEMENTS/ECUS/ECU/CONTROLLERS/
        /// CONTROLLER/ID</i> of the FIBEX element CONTROLLER.</param>
        /// <returns>
        /// FIBEX element <i>ELEMENTS/ECUS/ECU/CONTROLLERS/CONTROLLER</i>.
        /// </returns>
        public CONTROLLERTYPE1 GetControllerType(string ID)
        {
            return controllerTypeDict[ID];
        }


        /// <summary>
        /// Helper function used to return the FIBEX element UNIT.
        /// </summary>
        /// <param name="ID">The attribute value of 
        /// <i>PROCESSINGINFORMATION/UNITSPEC/UNITS/UNIT/ID</i> of the 
        /// FIBEX element UNIT.</param>
        /// <returns>
        /// FIBEX element <i>PROCESSINGINFORMATION/UNITSPEC/UNITS/UNIT</i>.
        /// </returns>
        public UNIT GetUNIT(string ID)
        {
            return unitTypeDict[ID];
        }


        /// <summary>
        /// Helper function used to return the FIBEX element CODING.
        /// </summary>
        /// <param name="ID">The attribute value of 
        /// <i>PROCESSINGINFORMATION/CODINGS/ID</i> of the 
        /// FIBEX element CODING.</param>
        /// <returns>
        /// FIBEX element <i>PROCESSINGINFORMATION/CODINGS/CODING</i>.
        /// </returns>
        public CODINGTYPE GetCodingType(string ID)
        {
            return codingTypeDict[ID];
        }


        /// <summary>
        /// Helper function used to return the FIBEX element SIGNAL.
        /// </summary>
        /// <param name="ID">The attribute value of 
        /// <i>ELEMENTS/SIGNALS/SIGNAL/ID</i> of the 
        /// FIBEX element SIGNAL.</param>
        /// <returns>
        /// FIBEX element <i>ELEMENTS/SIGNALS/SIGNAL</i>.
        /// </returns>
        public SIGNALTYPE GetSignalType(string ID)
        {
            return signalTypeDict[ID];
        }


        /// <summary>
        /// Helper function used to return the FIBEX element SIGNALINSTANCE.
        /// </summary>
        /// <param name="ID">The attribute value of 
        /// <i>ELEMENTS/PDUS/PDU/SIGNAL-INSTANCES/SIGNAL-INSTANCE/ID</i> of the 
        /// FIBEX element SIGNALINSTANCE.</param>
        /// <returns>
        /// FIBEX element <i>ELEMENTS/PDUS/PDU/SIGNAL-INSTANCES/SIGNAL-INSTANCE</i>.
        /// </returns>
        public SIGNALINSTANCETYPE GetSignalInstanceType(string ID)
        {
            return signalInstDict[ID];
        }


        /// <summary>
        /// Helper function used to return the FIBEX element PDU.
        /// </summary>
        /// <param name="ID">The attribute value of 
        /// <i>ELEMENTS/PDUS/PDU/ID</i> of the 
        /// FIBEX element PDU.</param>
        /// <returns>
        /// FIBEX element <i>ELEMENTS/PDUS/PDU</i>.
        /// </returns>
        public PDUTYPE GetPduType(string ID)
        {
            return pduTypeDict[ID];
        }


        /// <summary>
        /// Helper function used to return the FIBEX element PDU-INSTANCE.
        /// </summary>
        /// <param name="ID">The attribute value of 
        /// <i>ELEMENTS/FRAMES/FRAME/PDU-INSTANCE/ID</i> of the 
        /// FIBEX element PDU.</param>
        /// <returns>
        /// FIBEX element <i>ELEMENTS/FRAMES/FRAME/PDU-INSTANCE</i>.
        /// </returns>
        public PDUINSTANCETYPE GetPduInstanceType(string ID)
        {
            return pduInstDict[ID];
        }


        /// <summary>
        /// Helper function used to return the FIBEX elements FRAME.
        /// </summary>
        /// <param name="ID">The attribute value of 
        /// <i>ELEMENTS/FRAMES/FRAME/ID</i> of the 
        /// FIBEX element FRAME.</param>
        /// <returns>
        /// FIBEX element <i>ELEMENTS/FRAMES/FRAME</i>.
        /// </returns>
        public FRAMETYPE GetFrameType(string ID)
        {
            return frameTypeDict[ID];
        }
        #endregion ------------------------------------------------------------


        #region Helper methods

        /// <summary>
        /// Gets the port element of the FIBEX.
        /// </summary>
        /// <param name="ecuID">Identifies the ecu identity in the element 
        /// <i>ELEMENTS/ECUS/ECU</i>.</param>
        /// <param name="channelID">Identiefies the channelID <i>CAHNNEL/ID</i>.
        /// </param>
        /// <param name="frameTrigID">Identifies the frameTriggering in the
        /// element <i>ELEMENTS/CLUSTERS/CHANNEL/FRAME_TRIGGERINGS/
        /// FRAME-TRIGGERING[@ID==frameTrigID]/@ID</i>.</param>
        /// <param name="rx">If set to true the port identifies the Rx port
        /// in the element <i>ELEMENTS/ECUS/ECU/CONNECTORS/INPUTS</i>
        /// otherwise the Tx port in element 
        /// <i>ELEMENTS/ECUS/ECU/CONNECTORS/OUTPUTS</i>.</param>
        /// <returns>The port or null if it does not exist.</returns>
        private ECUPORTTYPE GetPort(
            string ecuID,
            string channelID,
            string frameTrigID,
            bool rx)
        {
            // Key layout matches init: ECU ID, channel ID and triggering ID joined by underscores,
            // then "_RX" or "_TX".
            string key = ecuID + "_" + channelID + "_" + frameTrigID;

            if (rx)
            {
                key = key + "_RX";
            }
            else
            {
                key = key + "_TX";
            }

            if (!ecuPortDict.ContainsKey(key))
            {
                return null;
            }
            else
            {
                return ecuPortDict[key];
            }
        }


        /// <summary>
        /// init() builds the lookup dictionaries of the selected cluster from
        /// the parsed fibex.xml data.
        /// </summary>
        private void init(FIBEX fibexXML)
        {
            List<string> clusterChannelIDs = new List<string>();

            // Only channels referenced by the selected cluster are kept; every filter below
            // depends on this list.
            foreach (CHANNELREF currRef in
                clusterDict[clusterID].CHANNELREFS)
            {
                clusterChannelIDs.Add(currRef.IDREF);
            }

            ecuPortDict = new Dictionary<string, ECUPORTTYPE>();

            // Collects the frame triggerings used by any port of an included ECU.
            List<string> frameTrigRefs = new List<string>();
            controllerTypeDict = new Dictionary<string, CONTROLLERTYPE1>();
            ecuTypeDict = new Dictionary<string, ECUTYPE>();


            if (fibexXML.ELEMENTS.ECUS != null)
            {
                foreach (ECUTYPE ecu in fibexXML.ELEMENTS.ECUS.ECU)
                {
                    foreach (CONNECTORTYPE connector in ecu.CONNECTORS)
                    {
                        // An ECU is taken in only when one of its connectors sits on a channel of
                        // the selected cluster.
                        if (clusterChannelIDs.Contains(connector.CHANNELREF.IDREF))
                        {
                            // An ECU with several connectors on the cluster is added once; its
                            // controllers are added in the same step so they are not added twice.
                            if (!ecuTypeDict.ContainsKey(ecu.ID))
                            {
                                ecuTypeDict.Add(ecu.ID, ecu);

                                foreach (CONTROLLERTYPE1 ctrl in
                                        ecu.CONTROLLERS.OfType<CONTROLLERTYPE1>())
                                {
                                    // Controller IDs must be unique across the included ECUs,
                                    // since Dictionary.Add throws on a duplicate.
                                    controllerTypeDict.Add(ctrl.ID, ctrl);
                                }
                            }

                            // Rx
                            if (connector.INPUTS != null)
                            {
                                foreach (ECUPORTTYPE inputPort in
                                    connector.INPUTS.Items)
                                {
                                    if (!frameTrigRefs.Contains(
                                            inputPort.FRAMETRIGGERINGREF.IDREF))
                                    {
                                        frameTrigRefs.Add(
                                            inputPort.FRAMETRIGGERINGREF.IDREF);
                                    }

                                    // Each ECU, channel and triggering may have only one input
                                    // port; a second one throws on the duplicate key.
                                    ecuPortDict.Add(
                                        ecu.ID + "_" +
                                        connector.CHANNELREF.IDREF + "_" +
                                        inputPort.FRAMETRIGGERINGREF.IDREF + "_RX",
                                        inputPort);
                                }
                            }

                            // Tx
                            if (connector.OUTPUTS != null)
                            {
                                foreach (ECUPORTTYPE outputPort in
                                    connector.OUTPUTS.Items)
                                {
                                    if (!frameTrigRefs.Contains(
                                            outputPort.FRAMETRIGGERINGREF.IDREF))
                                    {
                                        frameTrigRefs.Add(
                                            outputPort.FRAMETRIGGERINGREF.IDREF);
                                    }

                                    // Each ECU, channel and triggering may have only one output
                                    // port; a second one throws on the duplicate key.
                                    ecuPortDict.Add(
                                        ecu.ID + "_" +
                                        connector.CHANNELREF.IDREF + "_" +
                                        outputPort.FRAMETRIGGERINGREF.IDREF + "_TX",
                                        outputPort);
                                }
                            }
                        }
                    }
                }
            }

            channelDict = new Dictionary<string, CHANNELTYPE2>();
            frameTriggeringDict =
                new Dictionary<string, FRAMETRIGGERINGTYPE>();
            pduTriggeringDict =
                new Dictionary<string, PDUTRIGGERINGTYPE>();


            if (fibexXML.ELEMENTS.CHANNELS != null)
            {
                foreach (CHANNELTYPE2 channel in
                    fibexXML.ELEMENTS.CHANNELS.CHANNEL.OfType<CHANNELTYPE2>())
                {
                    if (clusterChannelIDs.Contains(channel.ID))
                    {
                        channelDict.Add(channel.ID, channel);

                        foreach (FRAMETRIGGERINGTYPE frameTrig in
                            channel.FRAMETRIGGERINGS)
                        {
                            // Every frame triggering of a cluster channel is indexed, whether or
                            // not any port refers to it.
                            frameTriggeringDict.Add(channel.ID + "_" + frameTrig.ID,
                                frameTrig);
                        }

                        foreach (PDUTRIGGERINGTYPE pduTrig in channel.PDUTRIGGERINGS)
                        {
                            // Every PDU triggering of a cluster channel is indexed, whether or not
                            // any port refers to it.
                            pduTriggeringDict.Add(channel.ID + "_" + pduTrig.ID, pduTrig);
                        }
                    }
                }
            }


            unitTypeDict = new Dictionary<string, UNIT>();

            // UNITSPEC is optional; without it no units are indexed and unit lookups throw.
            if (fibexXML.PROCESSINGINFORMATION.UNITSPEC != null)
            {
                foreach (UNIT unit in fibexXML.PROCESSINGINFORMATION.UNITSPEC.UNITS)
                {
                    unitTypeDict.Add(unit.ID, unit);
                }
            }


            codingTypeDict = new Dictionary<string, CODINGTYPE>();

            // CODINGS, SIGNALS, PDUS and FRAMES are read without null checks, so the file must
            // contain them.
            foreach (CODINGTYPE coding in fibexXML.PROCESSINGINFORMATION.CODINGS)
            {
                codingTypeDict.Add(coding.ID, coding);
            }


            signalTypeDict = new Dictionary<string, SIGNALTYPE>();
            foreach (SIGNALTYPE signal in fibexXML.ELEMENTS.SIGNALS.SIGNAL)
            {
                signalTypeDict.Add(signal.ID, signal);
            }


            pduTypeDict = new Dictionary<string, PDUTYPE>();
            foreach (PDUTYPE pdu in fibexXML.ELEMENTS.PDUS.PDU)
            {
                pduTypeDict.Add(pdu.ID, pdu);
            }

            pduInstDict = new Dictionary<string, PDUINSTANCETYPE>();

            frameTypeDict = new Dictionary<string, FRAMETYPE>();

            foreach (FRAMETYPE frame in fibexXML.ELEMENTS.FRAMES.FRAME)
            {
                frameTypeDict.Add(frame.ID, frame);

                foreach (PDUINSTANCETYPE pduInst in frame.PDUINSTANCES)
                {
                    // PDU instance IDs must be unique across all frames, because they are indexed
                    // without the frame ID.
                    pduInstDict.Add(pduInst.ID, pduInst);
                }
            }

            signalInstDict = new Dictionary<string, SIGNALINSTANCETYPE>();

            foreach (PDUTYPE pdu in fibexXML.ELEMENTS.PDUS.PDU)
            {
                object content = pdu.Item;
                if (content is SIGNALINSTANCES)
                {
                    foreach (SIGNALINSTANCETYPE signalInst in
                        (content as SIGNALINSTANCES).SIGNALINSTANCE)
                    {
                        // Signal instance IDs must be unique across all PDUs; only PDUs with
                        // signal instances contribute, multiplexer PDUs add none.
                        signalInstDict.Add(signalInst.ID, signalInst);
                    }
                }
            }

            // These reads only add the cluster timing entries to the call stack; their results are
            // not used.
            GetCLUSTERType_MACROTICK();
            GetCLUSTERType_STATICSLOT();

            // convenient variable only used after initialisation
            ushort slotUs = GetCLUSTERType_Slot_µs_AUX();

            // intial string 
            string channelNames = "";

            // concatenate channels
            foreach (FlxChannelType ch in GetChannelNames())
            {
                // FlxChannelType values are concatenated without separators; a cluster using both
                // channels shows "AB".
                channelNames += ch;
            }

            InfoStack.Add(
                    "[Fibex_3_FlexRayClusterDescription] Project ID         : "
                    + ProjectID);
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] Cluster ID         : "
                 + ClusterID);
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] channels           : ["
                + channelNames + " ]");
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] slotMicroSec       = "
                + slotUs);
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] cycleMicroSec      = "
                + GetCLUSTERType_CYCLE());
            // The label states the value is counted in 16-bit words, so 16 means 32 bytes.
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] PAYLOADLENGTHSTATIC= "
                + GetCLUSTERType_PAYLOADLENGTHSTATIC()
                 + " [16bit WORDS]");
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] NUMBEROFSTATICSLOTS= "
                + GetCLUSTERType_NUMBEROFSTATICSLOTS());
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] ecuTypes           : "
                + ecuTypeDict.Count);
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] frameTypes         : "
                + frameTypeDict.Count);
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] pduTypes           : "
                + pduTypeDict.Count);
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] pduInstances       : "
                + pduInstDict.Count);
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] signalTypes        : "
                 + signalTypeDict.Count);
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] signalInstances    : "
                 + signalInstDict.Count);
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] codingTypes        : "
                 + codingTypeDict.Count);
            InfoStack.Add(
                "[Fibex_3_FlexRayClusterDescription] units              : "
                 + unitTypeDict.Count);

            // Allow the garbage collection.
            fibexXML = null;
        }


        /// <summary>
        /// Get all channel names used in the given FIBEX cluster.
        /// Only channels used in the selected cluster
        /// are added to the list.
        /// </summary>
        /// <returns>The FlexRay channel of each channel of the cluster.</returns>
        private List<FlxChannelType> GetChannelNames()
        {
            // The order follows channelDict, not the document.
            List<FlxChannelType> retList = new List<FlxChannelType>();

            foreach (string id in GetCHANNELType_REFS())
            {
                retList.Add(GetCHANNELType(id));
            }

            return retList;
        }


        /// <summary>
        /// Helper function used to converte a Fibex enumeration to a
        /// torneTec datatype.
        /// </summary>
        /// <param name="flxChannel">Flexray channel in Fibex.</param>
        /// <returns>Flexray channel in torneTec.</returns>
        private static FlxChannelType Fibex2FlxChannelEnum(
            CHANNELTYPEFLEXRAYCHANNELNAME flxChannel)
        {
            switch (flxChannel)
            {
                // A maps to A; B and any other value map to B.
                case CHANNELTYPEFLEXRAYCHANNELNAME.A:
                    {
                        return FlxChannelType.A;
                    }
                case CHANNELTYPEFLEXRAYCHANNELNAME.B:
                default:
                    {
                        return FlxChannelType.B;
                    }
            }

        }


        /// <summary>
        /// Helper function used to converte a Fibex enumeration to a
        /// torneTec data type.
        /// </summary>
        /// <param name="baseDT">Base data type in Fibex.</param>
        /// <returns>Base data type in torneTec.</returns>
        private static BusCoding.BusCodingDataType Fibex2BusCodingEnum(
            CODEDTYPEBASEDATATYPE baseDT)
        {
            switch (baseDT)
            {
                // Each FIBEX base type maps to the bus type of the same width and signedness;
                // A_INT8 becomes SBYTE and A_UINT8 BYTE.
                case CODEDTYPEBASEDATATYPE.A_FLOAT32:
                    {
                        return BusCoding.BusCodingDataType.SINGLE;
                    }
                case CODEDTYPEBASEDATATYPE.A_FLOAT64:
                    {
                        return BusCoding.BusCodingDataType.DOUBLE;
                    }
                case CODEDTYPEBASEDATATYPE.A_INT16:
                    {
                        return BusCoding.BusCodingDataType.INT16;
                    }
                case CODEDTYPEBASEDATATYPE.A_INT32:
                    {
                        return BusCoding.BusCodingDataType.INT32;
                    }
                case CODEDTYPEBASEDATATYPE.A_INT64:
                    {
                        return BusCoding.BusCodingDataType.INT64;
                    }
                case CODEDTYPEBASEDATATYPE.A_INT8:
                    {
                        return BusCoding.BusCodingDataType.SBYTE;
                    }
                case CODEDTYPEBASEDATATYPE.A_UINT16:
                    {
                        return BusCoding.BusCodingDataType.UINT16;
                    }
                case CODEDTYPEBASEDATATYPE.A_UINT32:
                    {
                        return BusCoding.BusCodingDataType.UINT32;
                    }
                case CODEDTYPEBASEDATATYPE.A_UINT64:
                    {
                        return BusCoding.BusCodingDataType.UINT64;
                    }
                case CODEDTYPEBASEDATATYPE.A_UINT8:
                    {
                        return BusCoding.BusCodingDataType.BYTE;
                    }
                // OTHER and unknown values fall back to INT64, the same default as a missing
                // CODEDTYPE.
                case CODEDTYPEBASEDATATYPE.OTHER:
                default:
                    {
                        return BusCoding.BusCodingDataType.INT64;
                    }
            }
        }


        /// <summary>
        /// Gets the help slot identifications and cycle repetition
        /// and basic cycle 
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/FRAME-TRIGGERINGS[ID=idRef]/
        /// TIMINGS</i>.
        /// </summary>
        /// <param name="idRef">Reference to the
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/FRAME-TRIGGERING</i>
        /// attribute.</param>
        /// <param name="channelID">Reference to the 
        /// <i>/ELEMENTS/CLUSTERS/CLUSTER/CHANNELREFS/CHANNELREF</i>
        /// attribute (channel name in string format).</param>
        /// <param name="timingIndex">Index specifying the index chosen
        /// in the FRAME-TRIGGERING element.</param>
        /// <param name="slotID">Slot identifcation.</param>
        /// <param name="choiceCycleCounter">Flag specifying whether a cycle
        /// counter element does occur or not.</param>
        /// <param name="cycleCounter">Number indicating in which cycle
        /// the FRAME is transmitted.</param>
        /// <param name="basecycle">Indication of when the first transmission
        /// of the FRAME has to occur.</param>
        /// <param name="cycleRep">Value specifying the interval between 
        /// transmissions of the FRAME.</param>
        private void timingHelper(
            string idRef,
            string channelID,
            int timingIndex,
            out ushort slotID,
            out bool choiceCycleCounter,
            out short cycleCounter,
            out short basecycle,
            out short cycleRep)
        {
            // timingIndex counts only the absolute timings from getAbsSchedTimings; an index past
            // them throws.
            ABSOLUTELYSCHEDULEDTIMINGTYPE timing =
                    getAbsSchedTimings(idRef, channelID)[timingIndex];

            // SLOTID is required
            slotID = System.UInt16.Parse(timing.SLOTID);

            // Item may be few elements
            choiceCycleCounter = false;
            // All outputs are reset first, so an item missing from the timing reads as 0 and no
            // value carries over from a previous call.
            cycleCounter = 0;
            basecycle = 0;
            cycleRep = 0;
            // Items and ItemsElementName are parallel arrays; if an item kind repeats, the last
            // one wins.
            for (int timingItem = 0; timingItem < timing.Items.Length;
                timingItem++)
            {
                switch (timing.ItemsElementName[timingItem])
                {
                    case ItemsChoiceType1.BASECYCLE:
                        {
                            basecycle = timing.Items[timingItem];
                            break;
                        }
                    case ItemsChoiceType1.CYCLECOUNTER:
                        {
                            choiceCycleCounter = true;
                            cycleCounter = timing.Items[timingItem];
                            break;
                        }
                    case ItemsChoiceType1.CYCLEREPETITION:
                        {
                            cycleRep = timing.Items[timingItem];
                            break;
                        }
                    // Other item kinds are ignored and leave the outputs at 0.
                    default:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Helper function used to add a string to the call stack of the
        /// database.
        /// </summary>
        /// <param name="line">Element that is added to the call stack. The
        /// call stack contains all XML element accesses except those that 
        /// lead to direct use.</param>
        private void Add2CallStack(string line)
        {
            // Unlike the CallStack property this writes the field directly; both reach the same
            // list.
            callStack.Add(line);
        }


        /// <summary>
        /// Helper function used to store warning information.
        /// </summary>
        /// <param name="line">String containing the warning information.</param>
        private void Add2WarnStack(string line)
        {
            // Each entry is prefixed with "WARNING: " so the list can be merged with other logs.
            warningStack.Add("WARNING: " + line);
        }


        /// <summary>
        /// Gets the absolute schedule timings in a FRAME.
        /// </summary>
        /// <param name="idRef">Reference to the framTrigger in the
        /// <i>CHANNELS/CHANNEL/FRAME-TRIGGERINGS/FRAME-TRIGGERING</i>
        /// attribute.</param>
        /// <param name="channelID">Reference to the 
        /// <i>/ELEMENTS/CLUSTERS/CHANNELREFS/CHANNELREF</i>
        /// attribute (channel name in string format).</param>
        /// <returns>The absolutely scheduled timings of the frame triggering.</returns>
        private List<ABSOLUTELYSCHEDULEDTIMINGTYPE>
            getAbsSchedTimings(string idRef, string channelID)
        {
            List<ABSOLUTELYSCHEDULEDTIMINGTYPE> timings =
                new List<ABSOLUTELYSCHEDULEDTIMINGTYPE>();
            // The channel must be one of the selected cluster's channels indexed by init.
            CHANNELTYPE2 channel = channelDict[channelID];

            for (int i = 0; i < channel.FRAMETRIGGERINGS.Count; i++)
            {
                FRAMETRIGGERINGTYPE frameTrig = channel.FRAMETRIGGERINGS[i];

                // All triggerings with this ID on the channel contribute, in document order.
                if (frameTrig.ID == idRef)
                {
                    for (int j = 0; j < frameTrig.TIMINGS.Count; j++)
                    {
                        object o = frameTrig.TIMINGS[j];

                        // Timings of other types are skipped, so indexes into the result differ
                        // from TIMINGS indexes.
                        if (o is ABSOLUTELYSCHEDULEDTIMINGTYPE)
                        {
                            Add2CallStack(string.Format(
                                    "ELEMENTS.CLUSTERS.CHANNEL[{0}].FRAMETRIGGERINGS[{1}].TIMINGS[{2}]",
                                    channelID,
                                    i,
                                    j));

                            timings.Add(o as ABSOLUTELYSCHEDULEDTIMINGTYPE);
                        }

                    }
                }
            }
            return timings;
        }



        /// <summary>
        /// Makes a shallow copy of the parent. The copy references the parents
        /// storage of the fibex.xml file data. This assumes that the 
        /// database is only in use for reading. The copy does not
        /// allow write access.
        /// </summary>
        /// <param name="cluster">Zero based cluster</param>
        /// <returns>The shallow copy.</returns>
        public Fibex_3_FlexRayClusterDescription ShallowCopyForOtherCluster(int cluster)
        {
            // The copy shares the parsed FIBEX objects with this instance; its lookups are built
            // anew for the cluster at the given index (document order, as in the constructor).
            Fibex_3_FlexRayClusterDescription copy =
                new Fibex_3_FlexRayClusterDescription()
                {
                    fibexXMLFileName =
                    fibexXMLFileName,
                    projectID = projectID,
                    clusterDict = clusterDict,
                    clusterID = fibexXML.ELEMENTS.CLUSTERS.CLUSTER[cluster].ID,
                    fibexXML = fibexXML,
                };
            copy.init(fibexXML);
            return copy;
        }
        #endregion ------------------------------------------------------------


        #region Private member

        private string fibexXMLFileName;
        private FIBEX fibexXML;
        #region For clusters        
        private Dictionary<string, CLUSTERTYPE2> clusterDict;
        private Dictionary<string, ECUPORTTYPE> ecuPortDict;
        private Dictionary<string, CHANNELTYPE2> channelDict;
        private Dictionary<string, FRAMETRIGGERINGTYPE> frameTriggeringDict;
        private Dictionary<string, PDUTRIGGERINGTYPE> pduTriggeringDict;
        #endregion Handle for the clusters


        #region For ecus
        private Dictionary<string, ECUTYPE> ecuTypeDict;
        private Dictionary<string, CONTROLLERTYPE1> controllerTypeDict;
        #endregion


        #region For units
        private Dictionary<string, UNIT> unitTypeDict;
        #endregion


        #region For signals
        private Dictionary<string, CODINGTYPE> codingTypeDict;
        private Dictionary<string, SIGNALTYPE> signalTypeDict;
        private Dictionary<string, SIGNALINSTANCETYPE> signalInstDict;
        #endregion


        #region For pdus
        private Dictionary<string, PDUTYPE> pduTypeDict;
        private Dictionary<string, PDUINSTANCETYPE> pduInstDict;
        #endregion


        #region For frames
        private Dictionary<string, FRAMETYPE> frameTypeDict;
        #endregion Frame

        private string projectID;
        /// <summary>
        /// Set once by the constructor; every cluster accessor looks up clusterDict with this key.
        /// </summary>
        private string clusterID;


        #region Text stacks
        /// <summary>
        /// callstack contains a listing of all relevant FIBEX nodes that have
        /// been accessed.
        /// </summary>
        private List<string> callStack = new List<string>();


        /// <summary>
        /// infoStack contains a listing of addtional informaion (optional).
        /// </summary>
        private List<string> infoStack = new List<string>();


        /// <summary>
        /// warningStack contains the warning messages.
        /// </summary>
        private List<string> warningStack = new List<string>();
        #endregion Text stacks
        #endregion
    }
}
