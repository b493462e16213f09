/*
 * Copies option values from the JSON object WebInfo into the application's persisted user
 * settings, then asks a separate settings component to save its own state. Nothing happens unless
 * LoadedWebInfo is true. Each option key is handled in its own braced block. A key that is
 * missing, or that holds a value the block does not recognise, leaves the stored setting as it
 * was. Once every key has been read, the settings are saved in one call. Only after that is the
 * first type implementing ISystemSetting located by reflection, created, and its SaveSetting
 * method run.
 */
using System;
using Alritec.FTaxBase;
using Newtonsoft.Json.Linq;

namespace Alritec.Framework.MainForm.UpDown
{
    public partial class SystemOption
    {
        private string fileName = null;

        private TaxCard card = null;
        
        /// <summary>
        /// 更新系统配置
        /// </summary>
        public void UpdateSystemOption()
        {
            // The guard returns before WebInfo is read, so no setting is touched and nothing is
            // saved when the web info has not been loaded.
            if (!this.LoadedWebInfo)
            {
                return;
            }
            // Each block below is wrapped in its own braces, so every block can declare a local
            // with the same name, globle, for the key it reads.
            JObject jo = WebInfo;
            {
                string globle = "apparatuStyle";
                // JObject.Property returns null for an absent key, so a missing key skips the
                // whole block and keeps the previously stored ApparatuStyle.
                if (jo.Property(globle) != null)
                {
                    // Values are compared as text via ToString, so a JSON number 0 and a JSON
                    // string "0" both match. A JSON boolean renders as "True" or "False" and
                    // matches neither branch. Any other value, for example "2", leaves
                    // ApparatuStyle unchanged.
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.ApparatuStyle = 0;
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.ApparatuStyle = 1;
                    }
                }
            }
            {
                // This block and the similar ones that follow all use the same 0/1 pattern. "0"
                // stores false, "1" stores true, and every other value, including an empty one,
                // keeps the old value.
                string globle = "checkSKP";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.SKPCheckOption=false;
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.SKPCheckOption=true;
                    }
                }
            }
            {
                string globle = "checkCancel";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.CancelOption=false;
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.CancelOption=true;
                    }
                }
            }
            {
                string globle = "checkReprint";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.ReprintOption=false;
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.ReprintOption=true;
                    }
                }
            } 
            {
                string globle = "checkDiscounted";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.ZKOption=false;
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.ZKOption=true;
                    }
                }
            } 
            {
                string globle = "checkAutoOpinvYear";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.AutoOpinvYear=false;
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.AutoOpinvYear=true;
                    }
                }
            } 
            {
                string globle = "checkOpinvAmountTwo";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.OpinvAmount=false;
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.OpinvAmount=true;
                    }
                }
            }
            {
                string globle = "checkInvalidLogin";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.IsInvalid=false;
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.IsInvalid=true;
                    }
                }
            }
            {
                string globle = "checkTolerance";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.IsTolerance=false;
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.IsTolerance=true;
                    }
                }
            }
            {
                string globle = "checkCheckQkfs";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.IsCheckQkfs=false;
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.IsCheckQkfs=true;
                    }
                }
            }
            {
                // Unlike the flag blocks, this value is stored verbatim as a string with no range
                // or format check. Only an empty value is replaced, with the default "-5".
                string globle = "invalidSetting";
                if (jo.Property(globle) != null)
                {
                    // An empty string (ToString of an empty JSON string) takes this branch. So a
                    // present but blank key resets the setting rather than leaving it unchanged.
                    if (string.IsNullOrEmpty(jo[globle].ToString()))
                    {
                        Properties.Settings.Default.invalidSetting = "-5";
                    }
                    else
                    {
                        Properties.Settings.Default.invalidSetting = jo[globle].ToString();
                    }
                }
            } 
            {
                // As with invalidSetting, any non-empty text is copied as is. For example, "0.05"
                // is stored as "0.05", and an empty value stores the default "0.01".
                string globle = "toleranceSetting";
                if (jo.Property(globle) != null)
                {
                    if (string.IsNullOrEmpty(jo[globle].ToString()))
                    {
                        Properties.Settings.Default.toleranceSetting = "0.01";
                    }
                    else
                    {
                        Properties.Settings.Default.toleranceSetting = jo[globle].ToString();
                    }
                }
            }
            {
                // Empty and "0" both store false and "1" stores true. Any other non-empty value,
                // such as "2", falls through every branch and keeps the previous value.
                string globle = "terminalPrintType";
                if (jo.Property(globle) != null)
                {
                    if (string.IsNullOrEmpty(jo[globle].ToString()))
                    {
                        Properties.Settings.Default.terminalPrintType=false;
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.terminalPrintType=true;
                    }
                    else if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.terminalPrintType=false;
                    }
                }
            }
            {
                // This key drives two settings at once: the PrintNumber flag and the
                // strPrintNumber label. Both must be assigned together in each branch so they stay
                // consistent with each other.
                string globle = "checkPrintTerminalNumber";
                if (jo.Property(globle) != null)
                {
                    // Empty and "0" produce the same pair: flag off with the same label. "1" and
                    // "2" both turn the flag on but store different labels. Any other value, for
                    // example "3", changes neither setting.
                    if (string.IsNullOrEmpty(jo[globle].ToString()))
                    {
                        Properties.Settings.Default.PrintNumber=false;
                        Properties.Settings.Default.strPrintNumber = "纳税人";
                    }
                    else if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.PrintNumber = false;
                        Properties.Settings.Default.strPrintNumber = "纳税人";
                    }else if(jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.PrintNumber = true;
                        Properties.Settings.Default.strPrintNumber = "销售方";
                    }
                    else if (jo[globle].ToString().Equals("2"))
                    {
                        Properties.Settings.Default.PrintNumber = true;
                        Properties.Settings.Default.strPrintNumber = "购买方";
                    }
                }
            }
            {
                // Here every value other than "1", including empty or "0" or "yes", stores false.
                // So this setting is never left unchanged when the key is present.
                string globle = "isUseDefaultJs";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.UseDefaultJs = true;
                    }
                    else
                    {
                        Properties.Settings.Default.UseDefaultJs = false;
                    }
                }
            }
            {
                // Only the digits "0" to "3" are accepted, and each is stored as the same string.
                // A value such as "4" is ignored and the prior specificationID remains.
                string globle = "specificationID";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.specificationID = "0";
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.specificationID = "1";
                    }
                    else if (jo[globle].ToString().Equals("2"))
                    {
                        Properties.Settings.Default.specificationID = "2";
                    }
                    else if (jo[globle].ToString().Equals("3"))
                    {
                        Properties.Settings.Default.specificationID = "3";
                    }
                }
            }
            {
                // The accepted range here is "0" to "2". Each accepted digit is copied into
                // useTypeID unchanged, and anything else is ignored.
                string globle = "useType";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.useTypeID = "0";
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.useTypeID = "1";
                    }
                    else if (jo[globle].ToString().Equals("2"))
                    {
                        Properties.Settings.Default.useTypeID = "2";
                    }
                }
            }
            {
                // This follows the same "0" to "2" rule as useType, writing into systemTypeID.
                string globle = "systemType";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.systemTypeID = "0";
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.systemTypeID = "1";
                    }
                    else if (jo[globle].ToString().Equals("2"))
                    {
                        Properties.Settings.Default.systemTypeID = "2";
                    }
                }
            }
            {
                string globle = "checkInvoiceListPrint";
                if (jo.Property(globle) != null)
                {
                    if (jo[globle].ToString().Equals("0"))
                    {
                        Properties.Settings.Default.InvoicePrint = false;
                    }
                    else if (jo[globle].ToString().Equals("1"))
                    {
                        Properties.Settings.Default.InvoicePrint = true;
                    }
                }
            }
            {
                // These last blocks expect boolean text rather than 0/1. Convert.ToBoolean(string)
                // accepts "True" or "False" in any letter case, which is also what a JSON
                // boolean's ToString yields. It throws FormatException for text such as "1".
                string globle = "isCheckSpecific";
                if (jo.Property(globle) != null)
                {
                    if (string.IsNullOrEmpty(jo[globle].ToString()))
                    {
                        Properties.Settings.Default.LimitBuyQuantity = false;
                    }
                    else
                    {
                        // If Convert.ToBoolean throws here or in the blocks below, the method
                        // stops before Save. The values already assigned above stay changed in
                        // memory, but this call does not persist them.
                        Properties.Settings.Default.LimitBuyQuantity = Convert.ToBoolean(jo[globle].ToString());
                    }
                }
            }
            {
                string globle = "isCheckNumber";
                if (jo.Property(globle) != null)
                {
                    if (string.IsNullOrEmpty(jo[globle].ToString()))
                    {
                        Properties.Settings.Default.TopInvoiceCount = false;
                    }
                    else
                    {
                        Properties.Settings.Default.TopInvoiceCount = Convert.ToBoolean(jo[globle].ToString());
                    }
                }
            }
            {
                string globle = "isCheckAll";
                if (jo.Property(globle) != null)
                {
                    if (string.IsNullOrEmpty(jo[globle].ToString()))
                    {
                        Properties.Settings.Default.BuyQuantityLimit = false;
                    }
                    else
                    {
                        Properties.Settings.Default.BuyQuantityLimit = Convert.ToBoolean(jo[globle].ToString());
                    }
                }
            }
            {
                // This block uses var instead of string for the key name. It follows the same
                // empty-means-false and parse-as-boolean rule as the three blocks above.
                var globle = "CheckDzfp";
                if (jo.Property(globle) != null)
                {
                    if (string.IsNullOrEmpty(jo[globle].ToString()))
                    {
                        Properties.Settings.Default.isDzfp = false;
                    }
                    else
                    {
                        Properties.Settings.Default.isDzfp = Convert.ToBoolean(jo[globle].ToString());
                    }
                }
            }
            // All assignments above are written out by this single Save. It runs before the
            // reflective SaveSetting call, so the settings are already persisted when that
            // component runs.
            Properties.Settings.Default.Save();
            Type settingsForm = null;
            // GetInterface matches by full interface name. The loop takes the first type, in
            // enumeration order, that implements it, and stops searching once one is found.
            foreach (Type t in Alritec.Fwkp.Common.TypeFactory.GetAssemblyTypes())
            {
                if (t.GetInterface("Alritec.Fwkp.Service.SystemSetting.ISystemSetting") != null)
                {
                    settingsForm = t;
                    break;
                }
            }
            // When no implementing type is found, the method ends here with only the settings save
            // done.
            if (settingsForm != null)
            {
                // Activator.CreateInstance(Type) needs a parameterless constructor on the type and
                // throws MissingMethodException if none is accessible.
                object o = Activator.CreateInstance(settingsForm);
                if (o != null)
                {
                        // InvokeMember with InvokeMethod and both Public and NonPublic instance
                        // flags finds SaveSetting by name even when it is not public, and calls it
                        // with no arguments. Its return value is discarded. An exception thrown
                        // inside SaveSetting reaches the caller wrapped in a
                        // TargetInvocationException.
                        settingsForm.InvokeMember("SaveSetting",
                                            System.Reflection.BindingFlags.Public
                                            | System.Reflection.BindingFlags.NonPublic
                                            | System.Reflection.BindingFlags.Instance
                                            | System.Reflection.BindingFlags.InvokeMethod, null, o, null);
                }
            }
        }
    }
}
