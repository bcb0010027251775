using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using Ralsalio.ValsaRen.Maci;

namespace GarnoTra.MassLoadConfig
{
    [Description("Configuration section for biometric database storage")]
    public class MassLoad : ConfigurationSection
    {
        #region constants
        
        /// <summary>Name of the <see cref="MassLoad"/> configuration section.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string MassLoadSectionName = "MassLoad";

        /// <summary>Path of the <see cref="MassLoad"/> configuration section.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string MassLoadSectionPath = "MassLoad";

        /// <summary>Name of the <see cref="Xmlns"/> property for the <see cref="MassLoad"/> configuration section."</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string XmlnsPropertyName = "xmlns";

        /// <summary>Name of the <see cref="UserList"/> property for the <see cref="MassLoad"/> configuration section."</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string UserListPropertyName = "UserList";
        #endregion
        
        #region static properties
        /// <summary>Gets the <see cref="MassLoad"/> configuration section, as a <see cref="MassLoad"/> reference.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public static MassLoad Instance => (MassLoad)ConfigurationManager.GetSection(MassLoadSectionName);

        /// <summary>Gets the <see cref="MassLoad"/> configuration section's <see cref="Xmlns"/>.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(XmlnsPropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = false)]
        public string Xmlns => (string)this[XmlnsPropertyName];
        #endregion

        #region attribute properties
        /// <summary>Gets a value indicating whether the <see cref="MassLoad"/> element is read-only.</summary>
        /// <returns><c>true</c> if the element is read-only; otherwise, <c>false</c>.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public override bool IsReadOnly() => false;

        /// <summary>Gets or sets the <see cref="MassLoad"/> configuration section's <see cref="UserList"/>.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [Description("List of user records to be added in the biometric database.")]
        [ConfigurationProperty(UserListPropertyName, IsRequired = true, IsKey = false, IsDefaultCollection = true)]
        public virtual UserRecordCollection UserList
        {
            get => (UserRecordCollection)this[UserListPropertyName];
            set => this[UserListPropertyName] = value;
        }
        #endregion

        #region SaveRecordList

        public static void SaveRecordList(List<LocalRecord> list, string configFilePath)
        {
            MassLoad massConfig = new MassLoad();

            foreach (LocalRecord r in list)
            {
                bool isFirst = false;

                UserRecord u = new UserRecord()
                {
                    Identifier = r.Identifier,
                    FirstName = r.FirstName,
                    LastName = r.LastName,
                    CheckDuplicateTemplate = r.DuplicateDetectionEnabled
                };

                if (!string.IsNullOrWhiteSpace(r.FirstFingerURI))
                {
                    u.FingerprintFirst.BioDataIdentifier = Convert(r.FirstFingerIdentifier);
                    u.FingerprintFirst.BioDataFormat = r.FirstFinger.Format.ToString();
                    u.FingerprintFirst.BioDataFilePath = r.FirstFingerURI;

                    if (!isFirst)
                    {
                        u.BioDataFormat = Convert(r.FirstFinger.Format);
                        isFirst = true;
                    }
                }

                if (!string.IsNullOrWhiteSpace(r.SecondFingerURI))
                {
                    u.FingerprintSecond.BioDataIdentifier = Convert(r.SecondFingerIdentifier);
                    u.FingerprintSecond.BioDataFormat = r.SecondFinger.Format.ToString();
                    u.FingerprintSecond.BioDataFilePath = r.SecondFingerURI;

                    if (!isFirst)
                    {
                        u.BioDataFormat = Convert(r.SecondFinger.Format);
                        isFirst = true;
                    }
                }

                if (!string.IsNullOrWhiteSpace(r.DuressFingerURI))
                {
                    u.FingerprintDuress.BioDataIdentifier = Convert(r.DuressFingerIdentifier);
                    u.FingerprintDuress.BioDataFormat = r.DuressFinger.Format.ToString();
                    u.FingerprintDuress.BioDataFilePath = r.DuressFingerURI;

                    if (!isFirst)
                    {
                        u.BioDataFormat = Convert(r.DuressFinger.Format);
                        isFirst = true;
                    }
                }

                if (!isFirst)
                {
                    u.BioDataFormat = BioDataFormat.PKLITE;
                }

                if (r.UserData?.Count > 0)
                {
                    u.DataList = new UserDataCollection();

                    foreach(string key in r.UserData.Keys)
                    {
                        UserData data = new UserData();

                        if (r.UserData.TryGetValue(key, out string value))
                        {
                            data.Key = key;
                            data.Value = value;
                        }

                        u.DataList.Add(data);
                    }
                }

                
                {
                    if (r.RightHand?.HasAnyFingers == true)
                    {
                        u.RightHand = new FingerprintCollection();

                        if (r.RightHand.ForeFinger?.IsValid == true)
                        {
                            u.RightHand.Add(new Biometry()
                            {
                                BioDataFilePath = r.RightHand.ForeFinger.URI,
                                BioDataFormat = r.RightHand.ForeFinger.Format.ToString(),
                                BioDataIdentifier = BioDataIdentifier.RIGHT_FORE,
                                BioDataQuality = r.RightHand.ForeFinger.Quality.HasValue ? r.RightHand.ForeFinger.Quality.Value : -1
                            });
                        }
                        

                        if (r.RightHand.MiddleFinger?.IsValid == true)
                        {
                            u.RightHand.Add(new Biometry()
                            {
                                BioDataFilePath = r.RightHand.MiddleFinger.URI,
                                BioDataFormat = r.RightHand.MiddleFinger.Format.ToString(),
                                BioDataIdentifier = BioDataIdentifier.RIGHT_MIDDLE,
                                BioDataQuality = r.RightHand.MiddleFinger.Quality.HasValue ? r.RightHand.MiddleFinger.Quality.Value : -1
                            });
                        }
                        

                        if (r.RightHand.RingFinger?.IsValid == true)
                        {
                            u.RightHand.Add(new Biometry()
                            {
                                BioDataFilePath = r.RightHand.RingFinger.URI,
                                BioDataFormat = r.RightHand.RingFinger.Format.ToString(),
                                BioDataIdentifier = BioDataIdentifier.RIGHT_RING,
                                BioDataQuality = r.RightHand.RingFinger.Quality.HasValue ? r.RightHand.RingFinger.Quality.Value : -1
                            });
                        }
                       
                        
                        if (r.RightHand.LittleFinger?.IsValid == true)
                        {
                            u.RightHand.Add(new Biometry()
                            {
                                BioDataFilePath = r.RightHand.LittleFinger.URI,
                                BioDataFormat = r.RightHand.LittleFinger.Format.ToString(),
                                BioDataIdentifier = BioDataIdentifier.RIGHT_LITTLE,
                                BioDataQuality = r.RightHand.LittleFinger.Quality.HasValue ? r.RightHand.LittleFinger.Quality.Value : -1
                            });
                        }
                    }


                    if (r.LeftHand?.HasAnyFingers == true)
                    {
                        u.LeftHand = new FingerprintCollection();

                        if (r.LeftHand.ForeFinger?.IsValid == true)
                        {
                            u.LeftHand.Add(new Biometry()
                            {
                                BioDataFilePath = r.LeftHand.ForeFinger.URI,
                                BioDataFormat = r.LeftHand.ForeFinger.Format.ToString(),
                                BioDataIdentifier = BioDataIdentifier.LEFT_FORE,
                                BioDataQuality = r.LeftHand.ForeFinger.Quality.HasValue ? r.LeftHand.ForeFinger.Quality.Value : -1
                            });
                        }
                        

                        if (r.LeftHand.MiddleFinger?.IsValid == true)
                        {
                            u.LeftHand.Add(new Biometry()
                            {
                                BioDataFilePath = r.LeftHand.MiddleFinger.URI,
                                BioDataFormat = r.LeftHand.MiddleFinger.Format.ToString(),
                                BioDataIdentifier = BioDataIdentifier.LEFT_MIDDLE,
                                BioDataQuality = r.LeftHand.MiddleFinger.Quality.HasValue ? r.LeftHand.MiddleFinger.Quality.Value : -1
                            });
                        }
                        

                        if (r.LeftHand.RingFinger?.IsValid == true)
                        {
                            u.LeftHand.Add(new Biometry()
                            {
                                BioDataFilePath = r.LeftHand.RingFinger.URI,
                                BioDataFormat = r.LeftHand.RingFinger.Format.ToString(),
                                BioDataIdentifier = BioDataIdentifier.LEFT_RING,
                                BioDataQuality = r.LeftHand.RingFinger.Quality.HasValue ? r.LeftHand.RingFinger.Quality.Value : -1
                            });
                        }
                        

                        if (r.LeftHand.LittleFinger?.IsValid == true)
                        {
                            u.LeftHand.Add(new Biometry()
                            {
                                BioDataFilePath = r.LeftHand.LittleFinger.URI,
                                BioDataFormat = r.LeftHand.LittleFinger.Format.ToString(),
                                BioDataIdentifier = BioDataIdentifier.LEFT_LITTLE,
                                BioDataQuality = r.LeftHand.LittleFinger.Quality.HasValue ? r.LeftHand.LittleFinger.Quality.Value : -1
                            });
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(r.FaceURI))
                    {
                        u.Face.BioDataIdentifier = BioDataIdentifier.FACE;
                        u.Face.BioDataFormat = r.Face.Format.ToString();
                        u.Face.BioDataFilePath = r.FaceURI;
                        u.BioDataFormat = Convert(r.Face.Format);
                    }

                    massConfig.UserList.Add(u);
                }
            }

            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = configFilePath }, ConfigurationUserLevel.None);


            config.Sections.Remove(MassLoadSectionName);
            
            config.Sections.Add(MassLoadSectionName, massConfig);
            config.SaveAs(configFilePath, ConfigurationSaveMode.Minimal, true);            
        }

        #endregion

        #region GetRecordList

        public static List<LocalRecord> GetRecordList(string configFilePath)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap()
            {
                ExeConfigFilename = configFilePath
            };

            var config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);

            var section = (MassLoad)config.Sections["MassLoad"];


            List<LocalRecord> records = new List<LocalRecord>(section.UserList.Count);
            

            foreach (UserRecord u in section.UserList)
            {
                Ralsalio.ValsaRen.Maci.BioDataFormat defaultFormat = Convert(u.BioDataFormat);

                Ralsalio.ValsaRen.Maci.BioDataFormat firstFingerFormat = Convert(u.FingerprintFirst.BioDataFormat, defaultFormat);
                Ralsalio.ValsaRen.Maci.BioDataFormat secondFingerFormat = Convert(u.FingerprintSecond.BioDataFormat, defaultFormat);
                Ralsalio.ValsaRen.Maci.BioDataFormat duressFingerFormat = Convert(u.FingerprintDuress.BioDataFormat, defaultFormat);

                Ralsalio.ValsaRen.Maci.BioDataFormat facefmt = Convert(u.Face.BioDataFormat, Ralsalio.ValsaRen.Maci.BioDataFormat.RALSALIO_ADVANCED_FACE);

                Ralsalio.ValsaRen.Maci.BioDataIdentifier firstId = Convert(u.FingerprintFirst.BioDataIdentifier);
                Ralsalio.ValsaRen.Maci.BioDataIdentifier secondId = Convert(u.FingerprintSecond.BioDataIdentifier);
                Ralsalio.ValsaRen.Maci.BioDataIdentifier duressId = Convert(u.FingerprintDuress.BioDataIdentifier);

                Dictionary<string, string> userData = null;

                if (u.DataList?.Count > 0)
                {
                    userData = new Dictionary<string, string>(u.DataList.Count);

                    foreach (UserData d in u.DataList)
                    {
                        userData.Add(d.Key, d.Value);
                    }
                }

                List<Finger> fingers = new List<Finger>();

                foreach (FingerprintCollection fingerprints in new FingerprintCollection[] { u.RightHand, u.LeftHand })
                {
                    if (fingerprints != null)
                    {
                        foreach (Biometry f in fingerprints)
                        {
                            Ralsalio.ValsaRen.Maci.BioDataFormat fmt = Convert(f.BioDataFormat, defaultFormat);
                            Ralsalio.ValsaRen.Maci.BioDataIdentifier id = Convert(f.BioDataIdentifier);

                            Finger finger = new Finger(f.BioDataFilePath, fmt, id);

                            if (f.BioDataQuality > 0)
                            {
                                finger.Quality = (byte)Math.Min(f.BioDataQuality, 255);
                            }

                            fingers.Add(finger);
                        }
                    }
                }

                LocalRecord r = new LocalRecord(u.Identifier)
                {
                    FirstName = u.FirstName,
                    LastName = u.LastName,

                    FirstFinger = new Finger(u.FingerprintFirst.BioDataFilePath, firstFingerFormat, firstId, (byte)Math.Min(u.FingerprintFirst.BioDataQuality, 255)),
                    SecondFinger = new Finger(u.FingerprintSecond.BioDataFilePath, secondFingerFormat, secondId, (byte)Math.Min(u.FingerprintSecond.BioDataQuality, 255)),
                    DuressFinger = new Finger(u.FingerprintDuress.BioDataFilePath, duressFingerFormat, duressId, (byte)Math.Min(u.FingerprintDuress.BioDataQuality, 255)),

                    RightHand = new WaveHand(Hand.Right, fingers),
                    LeftHand = new WaveHand(Hand.Left, fingers),

                    Face = new Face(u.Face.BioDataFilePath, facefmt, Ralsalio.ValsaRen.Maci.BioDataIdentifier.BIOITEM_TYPE_FACE),

                    DuplicateDetectionEnabled = u.CheckDuplicateTemplate,

                    UserData = userData
                };

                records.Add(r);
            }

            return records;
        }

        #endregion

        public static Ralsalio.ValsaRen.Maci.BioDataFormat Convert(string config, Ralsalio.ValsaRen.Maci.BioDataFormat global)
        {
            if (!Enum.TryParse(config, out Ralsalio.ValsaRen.Maci.BioDataFormat format))
            {
                format = global;
            }

            return format;
        }

        #region BioDataFormatConverter

        /// <summary>
        /// Converts the helper library BioDataFormat to a Maci BioDataFormat
        /// </summary>
        /// <param name="config">BioDataFormat to convert</param>
        /// <returns>converted BioDataFormat</returns>
        public static Ralsalio.ValsaRen.Maci.BioDataFormat Convert(GarnoTra.MassLoadConfig.BioDataFormat config)
        {
            try
            {
                return (Ralsalio.ValsaRen.Maci.BioDataFormat)config;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.StackTrace);
            }

            return Ralsalio.ValsaRen.Maci.BioDataFormat.Unknown;
        }

        /// <summary>
        /// Converts the Maci BioDataFormat to a helper library BioDataFormat
        /// </summary>
        /// <param name="maci">BioDataFormat to convert</param>
        /// <returns>converted BioDataFormat</returns>
        public static GarnoTra.MassLoadConfig.BioDataFormat Convert(Ralsalio.ValsaRen.Maci.BioDataFormat maci)
        {
            return (GarnoTra.MassLoadConfig.BioDataFormat)maci;
        }

        #endregion

        #region BioDataIdentifierConverter

        /// <summary>
        /// Converts the helper library BioDataIdentifier to a Maci BioDataIdentifier
        /// </summary>
        /// <param name="config">BioDataIdentifier to convert</param>
        /// <returns>converted BioDataIdentifier</returns>
        public static Ralsalio.ValsaRen.Maci.BioDataIdentifier Convert(GarnoTra.MassLoadConfig.BioDataIdentifier config)
        {
            try
            {
                return (Ralsalio.ValsaRen.Maci.BioDataIdentifier)config;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.StackTrace);
            }

            return Ralsalio.ValsaRen.Maci.BioDataIdentifier.RightIndex;
        }

        /// <summary>
        /// Converts the Maci BioDataIdentifier to a helper library BioDataIdentifier
        /// </summary>
        /// <param name="maci">BioDataIdentifier to convert</param>
        /// <returns>converted BioDataIdentifier</returns>
        public static GarnoTra.MassLoadConfig.BioDataIdentifier Convert(Ralsalio.ValsaRen.Maci.BioDataIdentifier maci)
        {
            return (GarnoTra.MassLoadConfig.BioDataIdentifier)maci;
        }

        #endregion
    }
}
