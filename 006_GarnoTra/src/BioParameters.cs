/*
 * Groups biometric capture settings (security levels, a quality threshold and capture flags) as
 * plain mutable properties, with no validation and no defaults beyond the type defaults.
 */
using System;
using System.Collections.Generic;
using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{
    class BioParameters
    {
        public FFDSecurityLevel FalseFingerDetectionLevel { get; set; }
        public FVPSecurityLevel FingerVPSecurityLevel { get; set; }
        public UInt32 AcquisitionQualityThreshold { get; set; }
        public bool JuvenileCoder { get; set; }
        public bool AdvancedSecurityLevelsCompatibility { get; set; }
        public bool DetectLatentFingerprint { get; set; }
        public bool AcquireDuressFinger { get; set; }
        public bool CaptureLeftHand { get; set; }
        /// <summary>
        /// A public field rather than a property, and not initialized, so it is null until a caller
        /// assigns a list.
        /// </summary>
        public List<BioDataFormat> AdditionalTemplateFormatList;
    }
}
