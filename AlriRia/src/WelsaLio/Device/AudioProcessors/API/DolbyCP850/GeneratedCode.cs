namespace WelsaLio.Device.AudioProcessors.API.DolbyCP850
{
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum acmod {
        
        [System.Xml.Serialization.XmlEnumAttribute("1+1")]
        Item11,
        
        [System.Xml.Serialization.XmlEnumAttribute("1.0")]
        Item10,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.0")]
        Item20,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.0")]
        Item30,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.1")]
        Item21,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.1")]
        Item31,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.1")]
        Item41,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.1")]
        Item51,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.1")]
        Item61,
        
        [System.Xml.Serialization.XmlEnumAttribute("7.1")]
        Item71,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    public enum alarmSeverity {
        
        warning,
        
        error,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    public enum alarmType {
        
        disk,
        
        fan,
        
        temperature,
        
        hardware,
        
        software,
        
        offline,
        
        power,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum atmosContentStatus {
        
        dolbyAtmos,
        
        pcm,
        
        pcmWhenAtmosExpected,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum audioStreamType {
        
        dolbyDigital,
        
        dolbyDigitalPlus,
        
        pcm,
        
        dolbyE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum bedChannelId {
        
        l,
        
        r,
        
        c,
        
        lfe,
        
        lss,
        
        rss,
        
        lrs,
        
        rrs,
        
        lts,
        
        rts,
        
        lc,
        
        rc,
        
        ls,
        
        rs,
        
        lw,
        
        rw,
        
        cts,
        
        crs,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum crossoverFilterType {
        
        Bessel,
        
        Butterworth,
        
        Linkwitzriley,
        
        Crosssplit,
        
        Linphase,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum crossoverSlope {
        
        [System.Xml.Serialization.XmlEnumAttribute("6dB")]
        Item6dB,
        
        [System.Xml.Serialization.XmlEnumAttribute("12dB")]
        Item12dB,
        
        [System.Xml.Serialization.XmlEnumAttribute("18dB")]
        Item18dB,
        
        [System.Xml.Serialization.XmlEnumAttribute("24dB")]
        Item24dB,
        
        [System.Xml.Serialization.XmlEnumAttribute("30dB")]
        Item30dB,
        
        [System.Xml.Serialization.XmlEnumAttribute("36dB")]
        Item36dB,
        
        [System.Xml.Serialization.XmlEnumAttribute("42dB")]
        Item42dB,
        
        [System.Xml.Serialization.XmlEnumAttribute("48dB")]
        Item48dB,
        
        Brickwall,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum crossoverType {
        
        LowPass,
        
        HighPass,
        
        BandPass,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum lastAtmosConfigPushErrorType {
        
        NO_ERROR,
        
        UNKNOWN_ERROR,
        
        VALIDATION_ERROR,
        
        ENABLEMENT_DISABLED_DIGITAL_OUTPUTS,
        
        ENABLEMENT_DISABLED_ATMOS,
        
        ENABLEMENT_DISABLED_INTERNAL_XOVERS,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum lastAtmosConfigPushStatus {
        
        SUCCESS,
        
        PENDING,
        
        ERROR,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum polarity {
        
        normal,
        
        inverted,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum shelfType {
        
        Low,
        
        High,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum testSignalObjectPath {
        
        allSpeakersContinuous,
        
        allSpeakersSnap,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum testSignalOutputMode {
        
        speaker,
        
        array,
        
        @object,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    [Serializable()]
    public enum testSignalType {
        
        none,
        
        pinkNoise,
        
        sine100Hz,
        
        sine1kHz,
        
        sine10kHz,
        
        thump,
        
        program,
        
        sweep,
    }
}
