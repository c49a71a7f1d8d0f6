/*
 * Builds the catalogue of video switching-matrix models this router object can drive, and exposes
 * its settings and events. The constructor fills nVRs.TypeList with S_TypeList entries in a fixed
 * order: an "[Undefined]" entry first, then the models, several of them added once per baud rate
 * they list. nVRs.TypeSelected is an index into that list, so its meaning depends on this order;
 * _ExistOnlyAudioFollowVideo reads the entry it points at. Of the properties shown, only
 * _TimeoutReadStatus passes a change on to the driver nVRm. The three events keep their
 * subscribers in private delegate fields through hand-written add/remove accessors.
 */
using System;
using System.Collections.Generic;
using WelsaLio.Enums;

namespace AlriRia
{
    /// <summary>
    /// 切换矩阵
    /// </summary>
    public partial class VideoRouter
    {
        #region Events

        /// <summary>
        /// Backing delegates for the _evStatus, _evLog and _evError events; each is null until a
        /// handler is added and goes back to null when the last one is removed.
        /// </summary>
        private _evStatusEventHandler _evStatusEvent;
        private _evLogEventHandler _evLogEvent;
        private _evErrorEventHandler _evErrorEvent;

        #endregion

        #region Variables Globales

        /// <summary>
        /// Shared settings: read timeout, selected list index, the model catalogue and the log-file
        /// flag.
        /// </summary>
        private VideoRouterServices nVRs;
        /// <summary>
        /// Driver object; in this code it is only dereferenced when _TimeoutReadStatus changes
        /// value.
        /// </summary>
        private IRouterDriver nVRm;
        /// <summary>
        /// Backing field for _Key; no validation, so null is accepted.
        /// </summary>
        private string nKey;

        /// <summary>
        /// Static readonly, so one cache object is created with the type and shared by every
        /// VideoRouter.
        /// </summary>
        public static readonly EnumNamesCache<EnumType> DeviceTypeNamesCache = new EnumNamesCache<EnumType>();
        #endregion

        #region Initiliaze WelsaLio Variables

        /// <summary>
        /// Writes straight into nVRs rather than through the properties, so no driver call happens
        /// during construction. The steps run in order: list created, list filled, then _Type set.
        /// </summary>
        public VideoRouter()
        {
            // Set through the field, not _TimeoutReadStatus, so nVRm is not touched here.
            nVRs.TimeoutReadStatus = 4000;
            // Index 0 is the "[Undefined]" entry that Include_ListVideoRouter adds first.
            nVRs.TypeSelected = 0;
            // Must exist before Include_ListVideoRouter runs, since every entry is appended with
            // Add.
            nVRs.TypeList = new List<S_TypeList>();
            Include_ListVideoRouter();
            nVRs.WriteLogFileEnabled = true;
            // Assigned only after TypeList has been filled.
            _Type = EnumType.GBXPOINT_MSX8;
        }

        /// <summary>
        /// Appends every model in a fixed order, then calls Include_ListVideoRouter20 for the rest.
        /// List position matters because TypeSelected is a plain index: 0 is "[Undefined]", 1–3 are
        /// MSX4 at 9600, 19200 and 38400, 4–6 MSX8, and so on.
        /// </summary>
        private void Include_ListVideoRouter()
        {
            // One variable is reused for every entry. A new S_TypeList starts each model group,
            // but some groups keep editing the same value and add it again, so any field not set
            // again carries over to the next Add.
            S_TypeList mType;

            mType = new S_TypeList();

            // Placeholder entry at index 0, so TypeSelected = 0 means no model chosen; it still
            // reports 32x32 with 32 presets and UDP.
            mType.Type = EnumType.NULL;
            mType.Description = "[Undefined]";
            mType.MaxInput = 32;
            mType.MaxOutput = 32;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 32;
            mType.PortType = EnumPortType.Udp;
            mType.WaitAfterWrite = 20;
            nVRs.TypeList.Add(mType);

            mType = new S_TypeList();
            mType.Type = EnumType.GBXPOINT_MSX4;
            mType.Description = "GBxPoint HDZero MSX4";
            mType.MaxInput = 4;
            mType.MaxOutput = 4;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 7;
            mType.PortType = EnumPortType.Serial;
            // Pattern used by most serial models: the entry is added, only BaudRate is changed,
            // and it is added again, giving one list slot per rate (here 9600, 19200, 38400 in
            // that order).
            mType.WaitAfterWrite = 20;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            mType = new S_TypeList();
            mType.Type = EnumType.GBXPOINT_MSX8;
            mType.Description = "GBxPoint HDZero MSX8";
            mType.MaxInput = 8;
            mType.MaxOutput = 8;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 15;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 20;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            mType = new S_TypeList();
            mType.Type = EnumType.GBXPOINT_MSX16;
            mType.Description = "GBxPoint HDZero MSX16";
            mType.MaxInput = 16;
            mType.MaxOutput = 16;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 16;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 20;
            // HasPreview is set only for MSX16 to MSX72 and the ELCA models; groups started with
            // new S_TypeList and not setting it keep the field's default.
            mType.HasPreview = true;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            mType = new S_TypeList();
            mType.Type = EnumType.GBXPOINT_MSX32;
            mType.Description = "GBxPoint HDZero MSX32";
            mType.MaxInput = 32;
            mType.MaxOutput = 32;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 16;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 20;
            mType.HasPreview = true;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            mType = new S_TypeList();
            mType.Type = EnumType.GBXPOINT_MSX48;
            mType.Description = "GBxPoint MSX48";
            mType.MaxInput = 48;
            mType.MaxOutput = 48;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 16;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 20;
            mType.HasPreview = true;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            mType = new S_TypeList();
            mType.Type = EnumType.GBXPOINT_MSX64;
            mType.Description = "GBxPoint HDZero MSX64";
            mType.MaxInput = 64;
            mType.MaxOutput = 64;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 16;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 20;
            mType.HasPreview = true;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            mType = new S_TypeList();
            mType.Type = EnumType.GBXPOINT_MSX72;
            mType.Description = "GBxPoint HDZero MSX72";
            mType.MaxInput = 72;
            mType.MaxOutput = 72;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 16;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 20;
            mType.HasPreview = true;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            // Elpro models are added once each, at 9600 only.
            mType = new S_TypeList();
            mType.Type = EnumType.Elpro_TZ09;
            mType.BaudRate = 9600;
            mType.Description = "Elpro TZ09";
            mType.MaxInput = 8;
            mType.MaxOutput = 8;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 8;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 20;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);

            mType = new S_TypeList();
            mType.Type = EnumType.Elpro_TZ16;
            mType.BaudRate = 9600;
            mType.Description = "Elpro TZ16";
            mType.MaxInput = 16;
            mType.MaxOutput = 16;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 8;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 20;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);


            // BaudRate 4800 set here is overwritten with 2400 before the first Add, so the three
            // SAVIS entries are 2400, 4800 and 9600, at list indexes 24, 25 and 26.
            mType = new S_TypeList();
            mType.Type = EnumType.Savis_204R;
            mType.BaudRate = 4800;
            mType.Description = "SAVIS 204R";
            mType.MaxInput = 10;
            mType.MaxOutput = 1;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            // Longer pause than the 20 used for the GBxPoint and Elpro models.
            mType.WaitAfterWrite = 100;
            mType.BaudRate = 2400;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 4800;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);

            // ELCA models list four rates starting at 4800, and use a pause of 80 after each
            // write.
            mType = new S_TypeList();
            mType.Type = EnumType.ELCA_MX44;
            mType.Description = "ELCA MX44";
            mType.MaxInput = 4;
            mType.MaxOutput = 4;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 4;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 80;
            mType.HasPreview = true;
            mType.BaudRate = 4800;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            mType = new S_TypeList();
            mType.Type = EnumType.ELCA_MX88;
            mType.Description = "ELCA MX88";
            mType.MaxInput = 8;
            mType.MaxOutput = 8;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 8;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 80;
            mType.HasPreview = true;
            mType.BaudRate = 4800;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            mType = new S_TypeList();
            mType.Type = EnumType.ELCA_MX1616;
            mType.Description = "ELCA MX1616";
            mType.MaxInput = 16;
            mType.MaxOutput = 16;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 10;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 80;
            mType.HasPreview = true;
            mType.BaudRate = 4800;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            mType = new S_TypeList();
            mType.Type = EnumType.ELCA_MX2424;
            mType.Description = "ELCA MX2424";
            mType.MaxInput = 24;
            mType.MaxOutput = 24;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 10;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 80;
            mType.HasPreview = true;
            mType.BaudRate = 4800;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            mType = new S_TypeList();
            mType.Type = EnumType.ELCA_MX3232;
            mType.Description = "ELCA MX3232";
            mType.MaxInput = 32;
            mType.MaxOutput = 32;
            mType.ExistOnlyAudioFollowVideo = false;
            mType.MaxPreset = 10;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 80;
            mType.HasPreview = true;
            mType.BaudRate = 4800;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            // Three VideoHub sizes share one mType without new; each re-sets all the fields it
            // uses. They are TCP/IP with default port 9990, and BaudRate is never set for them.
            mType = new S_TypeList();
            mType.Type = EnumType.BLACKMAGIC_VHM16;
            mType.Description = "BLACKMAGIC VideoHub HDMI 16x16";
            mType.MaxInput = 16;
            mType.MaxOutput = 16;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.TcpIp;
            mType.PortDefault = 9990;
            mType.WaitAfterWrite = 100;
            nVRs.TypeList.Add(mType);
            mType.Type = EnumType.BLACKMAGIC_VHM40;
            mType.Description = "BLACKMAGIC VideoHub HDMI 40x40";
            mType.MaxInput = 40;
            mType.MaxOutput = 40;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.TcpIp;
            mType.PortDefault = 9990;
            mType.WaitAfterWrite = 100;
            nVRs.TypeList.Add(mType);
            mType.Type = EnumType.BLACKMAGIC_VHM12;
            mType.Description = "BLACKMAGIC VideoHub HDMI 12x12";
            mType.MaxInput = 12;
            mType.MaxOutput = 12;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.TcpIp;
            mType.PortDefault = 9990;
            mType.WaitAfterWrite = 100;
            nVRs.TypeList.Add(mType);

            // Each Kramer model is added twice, as a plain type and as a PROTOCOL 2000 type with
            // identical figures, so only Type and Description tell them apart.
            mType = new S_TypeList();
            mType.Type = EnumType.KRAMER_VS1616A;
            mType.Description = "KRAMER VS- 1616A";
            mType.MaxInput = 16;
            mType.MaxOutput = 16;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 100;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.Type = EnumType.KRAMER_VS1616A_PROTOCOL2000;
            mType.Description = "KRAMER VS- 1616A - PROTOCOL 2000";
            mType.MaxInput = 16;
            mType.MaxOutput = 16;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 100;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);

            mType.Type = EnumType.KRAMER_VS88A;
            mType.Description = "KRAMER VS-88A";
            mType.MaxInput = 8;
            mType.MaxOutput = 8;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 100;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.Type = EnumType.KRAMER_VS88A_PROTOCOL2000;
            mType.Description = "KRAMER VS-88A - PROTOCOL 2000";
            mType.MaxInput = 8;
            mType.MaxOutput = 8;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 100;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);

            mType.Type = EnumType.KRAMER_VS81A;
            mType.Description = "KRAMER VS-81A";
            mType.MaxInput = 8;
            mType.MaxOutput = 1;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 100;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.Type = EnumType.KRAMER_VS81A_PROTOCOL2000;
            mType.Description = "KRAMER VS-81A - PROTOCOL 2000";
            mType.MaxInput = 8;
            mType.MaxOutput = 1;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 100;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);

            // The two VS-81H entries have the same Description; they differ in Type and PortType
            // (serial at 9600 here, TCP/IP below).
            mType.Type = EnumType.KRAMER_VS81H_PROTOCOL2000_SERIAL;
            mType.Description = "KRAMER VS-81H - PROTOCOL 2000";
            mType.MaxInput = 8;
            mType.MaxOutput = 1;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 30;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.Type = EnumType.KRAMER_VS81H_PROTOCOL2000;
            mType.Description = "KRAMER VS-81H - PROTOCOL 2000";

            mType.MaxInput = 8;
            mType.MaxOutput = 1;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            // The TCP/IP variant uses default port 5000 and sets BaudRate to 0, since it carries
            // over from the serial entry above.
            mType.PortType = EnumPortType.TcpIp;
            mType.PortDefault = 5000;
            mType.WaitAfterWrite = 30;
            mType.BaudRate = 0;
            nVRs.TypeList.Add(mType);
            mType.PortDefault = 0;

            // iDATA entries use a pause of 3200 after each write, the largest in the list, at a
            // single rate of 4800.
            mType = new S_TypeList();
            mType.Type = EnumType.IDATA_HDMI4x2;
            mType.Description = "iDATA-HDMI4X2";
            mType.MaxInput = 4;
            mType.MaxOutput = 2;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 3200;
            mType.BaudRate = 4800;
            nVRs.TypeList.Add(mType);
            mType.Type = EnumType.IDATA_HDMI4x4;
            mType.Description = "iDATA-HDMI4X4";
            mType.MaxInput = 4;
            mType.MaxOutput = 4;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 3200;
            mType.BaudRate = 4800;
            nVRs.TypeList.Add(mType);

            // Sierra entries are TCP/IP but set no PortDefault, so the field keeps the value from
            // new S_TypeList.
            mType = new S_TypeList();
            mType.Type = EnumType.SIERRA_ASPEN1616;
            mType.Description = "Sierra Video Aspen 1616";
            mType.MaxInput = 16;
            mType.MaxOutput = 16;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            // Across this list, every entry with ExistOnlyAudioFollowVideo true has MaxPreset 0,
            // and every entry with it false has at least 4 presets.
            mType.PortType = EnumPortType.TcpIp;
            mType.WaitAfterWrite = 30;
            nVRs.TypeList.Add(mType);

            mType.Type = EnumType.SIERRA_ASPEN3232;
            mType.Description = "Sierra Video Aspen 3232";
            mType.MaxInput = 32;
            mType.MaxOutput = 32;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.TcpIp;
            mType.WaitAfterWrite = 30;
            nVRs.TypeList.Add(mType);

            // The three Leitch sizes reuse one mType; each restarts the rate sequence at 9600,
            // giving nine entries: three rates for each of three sizes.
            mType = new S_TypeList();
            mType.Type = EnumType.LEITCH_8x8;
            mType.Description = "Leitch 8x8";
            mType.MaxInput = 8;
            mType.MaxOutput = 8;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 30;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);
            mType.Type = EnumType.LEITCH_16x16;
            mType.Description = "Leitch 16x16";
            mType.MaxInput = 16;
            mType.MaxOutput = 16;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 30;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);
            mType.Type = EnumType.LEITCH_32x32;
            mType.Description = "Leitch 32x32";
            mType.MaxInput = 32;
            mType.MaxOutput = 32;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.Serial;
            mType.WaitAfterWrite = 30;
            mType.BaudRate = 9600;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 19200;
            nVRs.TypeList.Add(mType);
            mType.BaudRate = 38400;
            nVRs.TypeList.Add(mType);

            // Called last, so its entries come after every entry above and do not shift their
            // indexes.
            Include_ListVideoRouter20();
        }

        /// <summary>
        /// Appends further models after those added by Include_ListVideoRouter; it currently adds
        /// the Kanex entry only.
        /// </summary>
        private void Include_ListVideoRouter20()
        {
            S_TypeList mType;


            mType = new S_TypeList();
            mType.Type = EnumType.KANEX_PROHDMX42;
            mType.Description = "KANEX PROHDMX 42";
            mType.MaxInput = 4;
            mType.MaxOutput = 2;
            mType.ExistOnlyAudioFollowVideo = true;
            mType.MaxPreset = 0;
            mType.PortType = EnumPortType.TcpIp;
            // TCP/IP on default port 23, with no baud rate set.
            mType.PortDefault = 23;
            mType.WaitAfterWrite = 30;
            nVRs.TypeList.Add(mType);
            
        }
        #endregion

        #region Public Events

        /// <summary>
        /// Custom accessors store handlers in _evStatusEvent; code raising the event must check
        /// that field for null first.
        /// </summary>
        public event _evStatusEventHandler _evStatus
        {
            add
            {
                // Delegate.Combine returns a new multicast delegate; adding the same handler twice
                // makes it run twice.
                _evStatusEvent = (_evStatusEventHandler)System.Delegate.Combine(_evStatusEvent, value);

            }
            remove
            {
                // Delegate.Remove drops the last matching handler; removing one that was never
                // added leaves the field unchanged.
                _evStatusEvent = (_evStatusEventHandler)System.Delegate.Remove(_evStatusEvent, value);
            }
        }

        /// <summary>
        /// Same accessor pattern as _evStatus, backed by _evLogEvent.
        /// </summary>
        public event _evLogEventHandler _evLog
        {
            add
            {
                _evLogEvent = (_evLogEventHandler)System.Delegate.Combine(_evLogEvent, value);

            }
            remove
            {
                _evLogEvent = (_evLogEventHandler)System.Delegate.Remove(_evLogEvent, value);
            }
        }

        /// <summary>
        /// Same accessor pattern as _evStatus, backed by _evErrorEvent.
        /// </summary>
        public event _evErrorEventHandler _evError
        {
            add
            {
                _evErrorEvent = (_evErrorEventHandler)System.Delegate.Combine(_evErrorEvent, value);

            }
            remove
            {
                _evErrorEvent = (_evErrorEventHandler)System.Delegate.Remove(_evErrorEvent, value);
            }
        }
        #endregion

        #region Getter,Setter
        #region VariablesWelsaLio


        /// <summary>
        /// Read timeout kept in nVRs; the constructor starts it at 4000.
        /// </summary>
        public long _TimeoutReadStatus
        {
            get
            {
                return nVRs.TimeoutReadStatus;
            }

            set
            {
                // Writing the value it already has is a no-op, so nVRm is not touched; e.g.
                // setting 4000 right after construction makes no driver call.
                if (nVRs.TimeoutReadStatus != value)
                {
                    nVRs.TimeoutReadStatus = value;
                    // Passes the new timeout to the driver, so nVRm must be assigned before a
                    // different value is set.
                    nVRm.__LastStatusWriteTime_Set(nVRs.TimeoutReadStatus);
                }
            }
        }

        public string _Key
        {
            get { return nKey; }
            set { nKey = value; }
        }

        /// <summary>
        /// Default 38400; stored separately from the BaudRate values in TypeList and not synced
        /// with them here.
        /// </summary>
        private int nPort = 38400;

        /// <summary>
        /// Plain get/set over nPort with no range check.
        /// </summary>
        public int _BaudRate
        {
            get { return nPort; }
            set { nPort = value; }
        }

        /// <summary>
        /// Port name, starting as "Auto".
        /// </summary>
        private string nPortComName = "Auto";

        /// <summary>
        /// Plain get/set over nPortComName with no check for null or empty values.
        /// </summary>
        public string _Port
        {
            get { return nPortComName; }
            set { nPortComName = value; }
        }

        /// <summary>
        /// Leave a time to the last command is sent to the device.
        /// </summary>
        private int nWaitAfterWrite = 20;

        /// <summary>
        /// Plain get/set over nWaitAfterWrite; its default of 20 matches many TypeList entries, but
        /// nothing here copies the selected entry's value into it.
        /// </summary>
        public int _WaitAfterWrite
        {
            get { return nWaitAfterWrite; }
            set { nWaitAfterWrite = value; }
        }

        /// <summary>
        /// Read-only: returns the flag of the list entry at TypeSelected. With the default index 0
        /// it gives false ("[Undefined]"); index 24 (SAVIS at 2400) gives true. An index outside
        /// the list makes the List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public bool _ExistOnlyAudioFollowVideo
        {
            get { return nVRs.TypeList[nVRs.TypeSelected].ExistOnlyAudioFollowVideo; }
        }
        #endregion

        #endregion
    }
}
