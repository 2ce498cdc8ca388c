/*
 * Drives a GSM modem through AT commands over one static serial port shared by every method.
 * InitPort sets the port up and OpenPort opens it. Most queries then go through SendAtCommand,
 * which clears pending input, writes the command and collects text until "OK", "ERROR" or a
 * timeout; callers then parse that raw text with replaces, substring searches and splits. SMS
 * operations first call InitializeModem to set text mode and the character set. The send methods
 * write the command, wait for the ">" prompt, write the body and Ctrl+Z, then poll for the result
 * line. GetPdu and the private encoders build the hex PDU used by the PDU-mode send, and TestCom
 * probes ports on a separate temporary SerialPort.
 */
using System;
using System.IO.Ports;
using System.Collections;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace UtilityLib
{
    /// <summary>
    /// All members are static, so every caller shares one port, one configuration and one stream of
    /// modem replies; two calls running at once would read each other's responses.
    /// </summary>
    public class JSMComunication
    {
        /// <summary>
        /// Applied both to the shared port by InitPort and to each probe port in TestCom, so a
        /// modem found by probing answers at the same speed the shared port uses.
        /// </summary>
        private static int _baudRate = 9600;
        /// <summary>
        /// Only InitPort applies this to the shared port; the probe ports in TestCom keep the
        /// SerialPort default.
        /// </summary>
        private static bool _dtrEnable = true;
        /// <summary>
        /// Milliseconds passed to SendAtCommand by every query here, and the upper bound of the
        /// polling loops that wait for a credit reply SMS.
        /// </summary>
        private static double timeoutDefault = 30000;
        /// <summary>
        /// InitPort sets this to false and the Inizialized property reports it.
        /// </summary>
        private static bool _inizialized = false;
        /// <summary>
        /// Digits for intToHex
        /// </summary>
        private static char[] hexDigits = { '0', '1', '2', '3', '4', '5', '6', '7', '8',
                                              '9', 'A', 'B', 'C', 'D', 'E', 'F' };
        /// <summary>
        /// Serialport used to communicate with the modem
        /// </summary>
        private static SerialPort _serialPort = new SerialPort();

        /// <summary>
        /// Builds the SMSC field that GetPdu puts in front of the TPDU: a length octet, the type
        /// octet, then the swapped digits. The length counts octets, type octet included: "1234"
        /// becomes "2143", two octets plus one gives 3, result "03" + type + "2143".
        /// </summary>
        private static string EncodeSmscAddress(string address, byte addressType)
        {
            // An empty SMSC is sent as the single octet "00", with no type octet; GetPdu passes an
            // empty string from SendSmsWithPdu, so this is the case that path takes.
            if (address.Length == 0)
                return IntToHex(0);

            string semiOctets = EncodeSemiOctets(address);

            // Semi-octets are two hex characters per octet, so halving gives the digit octets and
            // the extra one is the type octet.
            byte length = (byte)((semiOctets.Length / 2) + 1);

            return IntToHex(length) + IntToHex(addressType) + semiOctets;
        }

        /// <summary>
        /// Unlike the SMSC field, the length octet here counts digits, not octets. For "12345" the
        /// length is 5, the digits become "2143F5", and with type 0x81 the result is "05812143F5".
        /// </summary>
        private static string EncodeDestinationAddress(string address, byte addressType)
        {
            // An empty number still writes the type octet after the zero length.
            if (address.Length == 0)
            {
                return IntToHex(0) + IntToHex(addressType);
            }
            else
            {
                // The cast to byte keeps only the low 8 bits, so a number longer than 255
                // characters would give a wrong length.
                byte length = (byte)address.Length;
                string semiOctets = EncodeSemiOctets(address);
                return IntToHex(length) + IntToHex(addressType) + semiOctets;
            }
        }

        /// <summary>
        /// Returns the packed user data and reports through dataLength the septet count that GetPdu
        /// writes as TP-User-Data-Length.
        /// </summary>
        private static byte[] EncodeText(string data, out byte dataLength)
        {
            // Convert UCS2 data to septets
            data = StringTo7Bit(data);

            // Ensure length is <= MAX_SMS_LENGTH septets
            int tempLength = data.Length;
            // The limit applies after StringTo7Bit, where each extended character takes two codes,
            // so 160 visible characters with one "€" among them come to 161 and are rejected.
            if (data.Length > 160)
            {
                throw new ArgumentException("Text is too long. A maximum of " + 160.ToString() + " septets is allowed. " + tempLength.ToString() + " were passed.");
            }

            // Convert to octets
            dataLength = (byte)tempLength;
            // Packing shrinks every 8 septets into 7 octets, so the returned array is shorter than
            // dataLength whenever it is 8 or more.
            return SeptetsToOctetsInt(data);
        }

        /// <summary>
        /// Swaps each pair of digits, padding an odd count with 'F' first: "123" becomes "123F",
        /// then "21" and "F3", giving "21F3". Input characters are copied as they are, with no
        /// check that they are digits.
        /// </summary>
        private static string EncodeSemiOctets(string data)
        {
            // Padding comes before the loop so every Substring(i + 1, 1) call has a second
            // character to read.
            if ((data.Length % 2) != 0) data += "F";
            string outdata = string.Empty;
            for (int i = 0; i < data.Length; i += 2)
                outdata += data.Substring(i + 1, 1) + data.Substring(i, 1);
            return outdata;
        }

        /// <summary>
        /// Writes two uppercase hex digits per byte, high nibble first, so {0x11, 0xA7} becomes
        /// "11A7"; the builder is sized to exactly that length.
        /// </summary>
        private static string IntToHex(byte[] bytes)
        {
            System.Text.StringBuilder chars = new System.Text.StringBuilder(bytes.Length * 2);

            for (int i = 0; i < bytes.Length; i++)
            {
                int b = bytes[i];
                // A byte shifted right by four is always 0..15, so both lookups stay inside the
                // 16-entry table.
                chars.Append(hexDigits[b >> 4]);
                chars.Append(hexDigits[b & 0xF]);
            }
            return chars.ToString();
        }

        /// <summary>
        /// Single-byte form used for header octets: 0xA7 gives 'A' and '7', so "A7"; the result is
        /// always two characters.
        /// </summary>
        private static string IntToHex(byte b)
        {
            return hexDigits[b >> 4].ToString() + hexDigits[b & 0xF];
        }

        /// <summary>
        /// Parses a string of '0' and '1' digits; SeptetsToOctetsInt only passes strings of at most
        /// 8 digits, which always fit in a byte.
        /// </summary>
        private static byte BinToInt(string s)
        {
            return Convert.ToByte(s, 2);
        }

        /// <summary>
        /// Left-pads with zeros to size digits, so IntToBin(5, 7) gives "0000101"; a value needing
        /// more than size bits comes back longer than size.
        /// </summary>
        private static string IntToBin(byte b, byte size)
        {
            return Convert.ToString(b, 2).PadLeft(size, '0');
        }

        /// <summary>
        /// Maps one character to its code in the GSM default alphabet and returns it as a string of
        /// one or two chars. Listed characters get explicit codes: '@' becomes 0, while code 64
        /// goes to '¡'. Characters of the extension table come back as escape 0x1B followed by
        /// their code, so '€' yields two chars, 0x1B then 101.
        /// </summary>
        private static string CharTo7Bit(char c)
        {
            byte val;
            bool isExtended = false;

            switch (c)
            {
                case '@': val = 0; break;
                case '£': val = 1; break;
                case '$': val = 2; break;
                case '¥': val = 3; break;
                case 'è': val = 4; break;
                case 'é': val = 5; break;
                case 'ù': val = 6; break;
                case 'ú': val = 6; break; // no GSM code: sent as ù
                case 'ì': val = 7; break;
                case 'ò': val = 8; break;
                case 'Ç': val = 9; break;
                case 'Ø': val = 11; break;
                case 'ø': val = 12; break;
                // Form feed belongs to the extension table, so it is escaped like the bracket and
                // brace characters below.
                case '\x0C': val = 10; isExtended = true; break;
                case 'Å': val = 14; break;
                case 'å': val = 15; break;
                case '_': val = 17; break;
                case '^': val = 20; isExtended = true; break;
                case 'Æ': val = 28; break;
                case 'æ': val = 29; break;
                case 'ß': val = 30; break;
                case 'É': val = 31; break;
                case '¤': val = 36; break;
                case '¡': val = 64; break;
                case 'Ä': val = 91; break;
                case 'Ö': val = 92; break;
                case 'Ñ': val = 93; break;
                case 'Ü': val = 94; break;
                case '§': val = 95; break;
                case '¿': val = 96; break;
                case 'ä': val = 123; break;
                case 'ö': val = 124; break;
                case 'ñ': val = 125; break;
                case 'ü': val = 126; break;
                case 'à': val = 127; break;
                // The trailing numbers are the character codes of the source characters, not the
                // GSM codes written here.
                case '[': val = 60; isExtended = true; break; //91
                case '\\': val = 47; isExtended = true; break; //92
                case ']': val = 62; isExtended = true; break; //93
                case '{': val = 40; isExtended = true; break; //123
                case '}': val = 41; isExtended = true; break; //125
                case '|': val = 64; isExtended = true; break; //124
                case '~': val = 61; isExtended = true; break; //126
                case '€': val = 101; isExtended = true; break; //101
                // Any unlisted character keeps the low 8 bits of its UTF-16 value; for plain
                // letters, digits and most ASCII punctuation this is the same code in the GSM
                // alphabet.
                default:
                    val = (byte)c;
                    break;
            }
            // The escape char is put in front only for extended characters, which is why one input
            // character can count as two septets.
            return (isExtended ? Convert.ToChar(0x1B).ToString() : "") + Convert.ToChar(val).ToString();
        }

        /// <summary>
        /// Joins the codes of each character in order, so the result is at least as long as s: "a€"
        /// gives three codes.
        /// </summary>
        private static string StringTo7Bit(string s)
        {
            string sb = string.Empty;
            for (int i = 0; i < s.Length; i++)
                sb += CharTo7Bit(s.Substring(i, 1)[0]);
            return sb;
        }

        /// <summary>
        /// Packs 7-bit codes into octets with the low bits first, carrying the rest of each septet
        /// into the next octet. For "hi" ('h' = 104, 'i' = 105): 'h' leaves "1101000" as carry; 'i'
        /// adds its low bit to give "11101000" = 0xE8 and leaves "110100" = 0x34, so the result is
        /// E8 34. n septets give 7n/8 octets, rounded up.
        /// </summary>
        private static byte[] SeptetsToOctetsInt(string data)
        {
            ArrayList septets = new ArrayList();

            string bin, binAux;
            string input = string.Empty;

            for (int i = 0; i < data.Length; i++)
            {
                // Each code is 0..127 here, so this always gives exactly seven digits; bin[0] is
                // the top bit and bin[6] the bottom.
                bin = IntToBin((byte)data[i], 7);

                // For the septet at position k = i % 8, its lowest k bits fill the top of the
                // octet still open from the previous septet, whose carry is 8 - k bits long, so
                // each octet built here has exactly 8 digits.
                if (i != 0)//chars other than first
                    if ((i % 8) != 0)
                    {
                        binAux = bin.Substring(7 - (i % 8));
                        binAux = binAux + input;
                        septets.Add(BinToInt(binAux));
                    }
                // The bits not yet used become the carry for the next octet; at k = 7 the carry is
                // empty, so the next septet, at k = 0, starts a new octet, and nothing is added at
                // the multiple-of-8 position.
                input = bin.Substring(0, 7 - (i % 8));

                // After the last septet any non-empty carry is written as a final, partly filled
                // octet; an empty carry, when the count is a multiple of 8, adds nothing.
                if (i == data.Length - 1)
                    if (input != string.Empty)
                        septets.Add(BinToInt(input));
            }

            // The ArrayList holds boxed bytes, and ToArray with typeof(byte) unboxes them into a
            // plain byte array.
            return (byte[])septets.ToArray(typeof(byte));
        }

        /// <summary>
        /// Rimuove i caratteri che potrebbero alterare un comando AT
        /// </summary>
        /// <param name="value">valore da inserire nel comando</param>
        /// <returns></returns>
        private static string SanitizeAtParameter(string value)
        {
            // Null becomes an empty string, so the callers still build a command, with an empty
            // argument.
            if (value == null)
                return string.Empty;

            // Strips the quote, CR, LF, ';' and Ctrl+Z characters, each of which could close the
            // surrounding quotes, end the command line, start a second command or end an SMS body;
            // "12\";X" becomes "12X".
            return value.Replace("\"", "").Replace("\r", "").Replace("\n", "").Replace(";", "").Replace("\u001A", "");
        }

        /// <summary>
        /// On/Off serial port inizializaion.
        /// </summary>
        public static bool Inizialized
        {
            get { return _inizialized; }
        }

        /// <summary>
        /// Serial port comm
        /// </summary>
        public static SerialPort SerialPort
        {
            // Exposes the shared instance itself, so opening, closing or reconfiguring it from
            // outside changes the port every method here uses.
            get { return _serialPort; }
        }

        /// <summary>
        /// Initialize object de comunicazione con la seriale.
        /// </summary>
        public static void InitPort()
        {
            // Uses a fixed default port name; GetComPortAvailable can find the name of a port
            // where a modem answers, for use with the overload below.
            InitPort("COM21");
        }

        /// <summary>
        /// Inizializa object de comunicazione con la seriale.
        /// </summary>
        /// <param name="portName">nome della porta di comunicazione esempio: Com1</param>
        public static void InitPort(string portName)
        {
            // Setting PortName on an open SerialPort throws, so this must run while the shared
            // port is closed, before OpenPort.
            _serialPort.PortName = portName;
            _serialPort.BaudRate = _baudRate;
            _serialPort.DtrEnable = _dtrEnable;
            // The port is only configured here; nothing is opened until OpenPort runs.
            _inizialized = false;
        }

        /// <summary>
        /// Apre la porta di comunicazione.
        /// </summary>
        /// <returns></returns>
        public static bool OpenPort()
        {
            // Returns whether the shared port is open afterwards; calling it when the port is
            // already open just returns true.
            bool _return = false;

            try
            {
                if (!_serialPort.IsOpen)
                {
                    // Opening uses the name, speed and DTR setting applied by InitPort.
                    _serialPort.Open();

                }

                _return = _serialPort.IsOpen;
            }
            catch (Exception ex)
            {
                // On failure the port is closed and a new plain Exception is thrown that keeps
                // only the original message, not its type or stack; the same wrapping is used by
                // most methods here.
                if (_serialPort != null)
                {
                    _serialPort.Close();
                }

                _return = false;
                throw new Exception("JSMComunication.OpenPort: " + ex.Message);
            }

            return _return;
        }

        /// <summary>
        /// Invia un comando
        /// </summary>
        /// <param name="strToSend">Comando che viene trasmesso</param>
        /// <returns></returns>
        public static bool SendData(string strToSend)
        {
            // Returns false without writing when the port is closed, and throws only when Write
            // itself fails.
            bool _return = false;

            try
            {
                if (!_serialPort.IsOpen)
                {
                    _return = false;
                }
                else
                {
                    // Every command written here ends with CR LF.
                    _serialPort.Write(strToSend + "\r\n");
                    _return = true;
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.SendData: " + ex.Message);
            }
            return _return;
        }

        /// <summary>
        /// Invia un comando
        /// </summary>
        /// <param name="strToSend">Comando che viene trasmesso</param>
        /// <returns></returns>
        public static bool SendDataXSMS(string strToSend)
        {
            // Same as SendData but ends the line with CR only; the text-mode and PDU-mode sends
            // use it for the AT+CMGS line that has to bring up the ">" prompt.
            bool _return = false;

            try
            {
                if (!_serialPort.IsOpen)
                {
                    _return = false;
                }
                else
                {
                    // No LF follows, so nothing extra reaches the modem between the command and
                    // the prompt.
                    _serialPort.Write(strToSend + "\r");
                    _return = true;
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.SendData: " + ex.Message);
            }
            return _return;
        }

        /// <summary>
        /// Verifica la presenza della SIM e l'eventuale richiesta di PIN
        /// </summary>
        /// <returns></returns>
        public static string CheckPin()
        {
            // Reduces the +CPIN reply to one of four words: READY, SIM PIN, ERROR or FAILED.
            string strRx = string.Empty;

            try
            {
                // SendAtCommand returns false only when the port is closed, so FAILED means a
                // closed port; a timeout with no answer falls through to ERROR.
                if (!SendAtCommand("AT+CPIN?", out strRx, timeoutDefault))
                {
                    strRx = "FAILED";
                }
                else
                {
                    
                    // READY is tested first, and any other reply that names neither state, such as
                    // a PUK request, becomes ERROR.
                    if (strRx.Contains("READY"))
                    {
                        strRx = "READY";
                    }
                    else if (strRx.Contains("SIM PIN"))
                    {
                        strRx = "SIM PIN";
                    }
                    else
                    {
                        strRx = "ERROR";
                    }
                    
                }

            }
            catch (Exception ex)
            {
                strRx = "FAILED";
                throw new Exception("JSMComunication.CheckIn: " + ex.Message);
            }

            return strRx;
        }

        /// <summary>
        /// Restituisce il Provider di telefonia, oppure "FAILED" in caso di errori
        /// </summary>
        /// <returns></returns>
        public static string GetNetwork()
        {
            // Returns the text inside the first pair of double quotes of the +COPS reply, e.g.
            // NAME from +COPS: 0,0,"NAME"; with no quote in the reply the result stays empty.
            string strRx = string.Empty;
            string responseStr = string.Empty;

            try
            {
                // FAILED is returned here only for a closed port, since SendAtCommand gives false
                // in no other case.
                if (!SendAtCommand("AT+COPS?", out strRx, timeoutDefault))
                {
                    responseStr = "FAILED";
                }
                else
                {
                    //verifico se ho le virgolette
                    if (strRx.IndexOf('"') > 0)
                    {
                        // prendo in esame quello che c'è all'interno delle virgolette
                        responseStr = strRx.Substring(strRx.IndexOf('"') + 1);
                        // A missing closing quote makes IndexOf return -1 and Substring throw, and
                        // the catch below rethrows that as this method's exception.
                        responseStr = responseStr.Substring(0, responseStr.IndexOf('"'));
                    }
                }
            }
            catch (Exception ex)
            {
                responseStr = "FAILED";
                throw new Exception("JSMComunication.GetNetwork: " + ex.Message);
            }

            return responseStr;
        }

        /// <summary>
        /// Restituisce l'IMEI del modem
        /// </summary>
        /// <returns></returns>
        public static string GetImei()
        {
            // Returns the reply with line breaks, the echoed command and OK removed, which leaves
            // the serial number the modem printed.
            string strRx = string.Empty;

            try
            {
                if (!SendAtCommand("AT+GSN", out strRx, timeoutDefault))
                {
                    strRx = "FAILED";
                }
                // The cleanup also runs after the FAILED branch above; it leaves "FAILED"
                // unchanged.
                strRx = strRx.Replace("\r\n", "");
                strRx = strRx.Replace("AT+GSN", "");
                strRx = strRx.Replace("OK", "");
            }
            catch (Exception ex)
            {
                strRx = "FAILED";
                throw new Exception("JSMComunication.GetImei: " + ex.Message);
            }

            return strRx;
        }

        /// <summary>
        /// Restituisce la company del modem, oppure "FAILED" in caso di errori
        /// </summary>
        /// <returns></returns>
        public static string GetManufacturer()
        {
            // Returns the reply text with the echo, OK and all line breaks removed; any other
            // lines the modem sent stay joined into one string.
            string strRx = string.Empty;

            try
            {
                if (!SendAtCommand("AT+CGMI", out strRx, timeoutDefault))
                {
                    strRx = "FAILED";
                }
                else
                {
                    // CR and LF are removed one by one, so lone CR or LF characters are removed
                    // too, not only CR LF pairs.
                    strRx =strRx.Replace("\r","");
                    strRx =strRx.Replace("\n","");
                    strRx = strRx.Replace("AT+CGMI", "");
                    strRx = strRx.Replace("OK", "");
                }

            }
            catch (Exception ex)
            {
                strRx = "FAILED";
                throw new Exception("JSMComunication.GetManufacturer: " + ex.Message);
            }

            return strRx;
        }

        /// <summary>
        /// Restituisce il modello del modem, oppure "FAILED" in caso di errori
        /// </summary>
        /// <returns></returns>
        public static string GetModel()
        {
            string strRx = "";

            try
            {
                if (!SendAtCommand("AT+CGMM", out strRx, timeoutDefault))
                {
                    strRx = "FAILED";
                }
                else
                {
                    
                    strRx = strRx.Replace("\r", "");
                    strRx = strRx.Replace("\n", "");
                    strRx =strRx.Replace("AT+CGMM", "");
                    strRx =strRx.Replace("OK", "");
                }

                
            }
            catch (Exception ex)
            {
                strRx = "FAILED";
                throw new Exception("JSMComunication.GetModel: " + ex.Message);
            }

            return strRx;
        }

        /// <summary>
        /// Restituisce il livello del segnale, oppure "FAILED" in caso di errori
        /// </summary>
        /// <returns></returns>
        public static string GetSignalLevel()
        {
            // Returns the first number of the +CSQ reply as text, or FAILED for a closed port.
            string strRx = string.Empty;

            try
            {
                if (!SendAtCommand("AT+CSQ", out strRx, timeoutDefault))
                {
                    strRx = "FAILED";
                }
                else
                {
                    
                    // Only CR LF pairs are removed here; a reply of +CSQ: 17,99 becomes " 17,99"
                    // after the removals below, with its leading space kept.
                    strRx = strRx.Replace("\r\n", "");
                    strRx = strRx.Replace("AT+CSQ", "");
                    strRx = strRx.Replace("+CSQ:", "");
                    strRx = strRx.Replace("OK", "");
                    // Cutting at the first comma keeps " 17" from the example above; without a
                    // comma the whole cleaned text is returned.
                    if (strRx.Contains(","))
                        strRx = strRx.Substring(0, strRx.IndexOf(","));
                }
            }
            catch (Exception ex)
            {
                strRx = "FAILED";
                throw new Exception("JSMComunication.GetSignalLevel: " + ex.Message);
            }

            return strRx;
        }

        /// <summary>
        /// Imposta il messaggio in modalità testo
        /// </summary>
        /// <returns></returns>
        public static bool SetSmsText()
        {
            // True only when the reply holds "OK"; a closed port, an ERROR reply or a timeout all
            // give false.
            string strRx = string.Empty;
            bool _return = false;

            try
            {
                if (!SendAtCommand("AT+CMGF=1", out strRx, timeoutDefault))
                {
                    _return = false;
                }
                else
                {
                    if (strRx.Contains("OK"))
                        _return = true;
                    else
                        _return = false;
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.SetSmsText: " + ex.Message);
            }

            return _return;
        }

        /// <summary>
        /// Restituisce tutti gli SMS presenti nel modem
        /// </summary>
        /// <param name="arrSms">Array degli SMS presenti nel modem</param>
        /// <returns></returns>
        public static bool GetAllSmsIn(out string[] arrSms)
        {
            // Lists every stored message of the currently selected storage and returns one string
            // per message in arrSms, which stays null on any failure.
            string strRx = string.Empty;
            bool _return = true;

            try
            {
                arrSms = null;
                // InitializeModem puts the modem in text mode, which the "ALL" argument of AT+CMGL
                // needs.
                if (!InitializeModem())
                {
                    _return = false;
                }
                else
                {
                    if (!SendAtCommand("AT+CMGL=\"ALL\"", out strRx, timeoutDefault))
                    {
                        _return = false;
                    }
                    else
                    {
                        // Removing every CR and LF joins each message's header and body into one
                        // run of text, so the entries are not split into header and text.
                        strRx = strRx.Replace("AT+CMGL=\"ALL\"", "");
                        strRx = strRx.Replace("\r", "");
                        strRx = strRx.Replace("\n", "");
                        if (!strRx.Contains("OK"))
                        {
                            _return = false;
                        }
                        else
                        {
                            // Text from the last "OK" on is cut off so it does not end up in the
                            // last entry.
                            strRx = strRx.Substring(0, strRx.LastIndexOf("OK"));
                            // Each piece after a "+CMGL:" marker is one message, e.g. ' 1,"REC
                            // READ",...hello'; empty pieces are dropped.
                            arrSms = strRx.Split(new string[] { "+CMGL:" }, StringSplitOptions.RemoveEmptyEntries);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.GetAllSmsIn: " + ex.Message);
            }

            return _return;
        }

        /// <summary>
        /// Invia un SMS
        /// </summary>
        /// <param name="destinatario">Telefono del destinatario con prefisso nazionale</param>
        /// <param name="testoSMS">testo del messaggio da inviare</param>
        /// <returns></returns>
        public static bool SendSms(string destinatario, string testoSMS)
        {
            // Sends an SMS in text mode and returns true once the modem reports +CMGS; a missing
            // prompt or result gives false instead of an exception.
            string strRx = string.Empty;
            double timeIni;
            double timeNow;
            string temp = string.Empty;
            bool _return = false;

            try
            {
                if (!InitializeModem())
                {
                    _return = false;
                }
                else
                {
                    // The number is cleaned so it cannot close the quotes or end the command
                    // early.
                    if (!SendDataXSMS("AT+CMGS=\"" + SanitizeAtParameter(destinatario) + "\""))
                    {
                        _return = false;
                    }
                    else
                    {
                        //Attendo la richiesta al messaggio >
                        timeIni = Environment.TickCount;
                        // Reads whatever has arrived, without sleeping between reads, until ">"
                        // shows up, "ERROR" shows up, or 5000 ms pass by Environment.TickCount.
                        do
                        {
                            temp = _serialPort.ReadExisting();
                            strRx += temp;
                            timeNow = Environment.TickCount;

                        } while ((timeNow < (timeIni + 5000)) && !strRx.Contains(">") && !strRx.Contains("ERROR"));

                        // Only the prompt allows the body to be written; an ERROR reply or a
                        // timeout ends the send here with false.
                        if (!strRx.Contains(">"))
                        {
                            _return = false;
                        }
                        else
                        {
                            //è stata ricevuta la richiesta >
                            //Azzero il buffer di risposta
                            strRx = "";

                            //Invio il testo del messaggio
                            _serialPort.Write(testoSMS);
                            // Char 26 is Ctrl+Z, which ends the body and tells the modem to send
                            // it; the body itself is written as it is, with no line ending.
                            _serialPort.Write(new char[] { (char)26 }, 0, 1);

                            //Attendo la risposta che contenga +CMGS e il valore di ritorno
                            //attendendo fino a 45 secondi
                            timeIni = Environment.TickCount;
                            // Waits up to 45000 ms for the +CMGS result; text before it, like the
                            // echoed body, is just collected.
                            do
                            {
                                temp = _serialPort.ReadExisting();
                                strRx += temp;
                                timeNow = Environment.TickCount;

                            } while ((timeNow < (timeIni + 45000)) && !strRx.Contains("+CMGS:"));

                            if (!strRx.Contains("+CMGS:"))
                            {
                                _return = false;
                            }
                            else
                            {
                                _return = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.SendSms: " + ex.Message);
            }

            return _return;
        }

        public static bool SendSmsWithPdu(string destinatario, string testoSMS)
        {
            // Sends the SMS in PDU mode, using GetPdu for the hex body and its TPDU length for
            // AT+CMGS.
            string strRx = string.Empty;
            double timeIni;
            double timeNow;
            string temp = string.Empty;
            string strTx = string.Empty;
            bool _return = false;

            try
            {
                if (!InitializeModem())
                {
                    _return = false;
                }
                else
                {
                    // InitializeModem has just set text mode, so switching to PDU mode must come
                    // after it; the next call to InitializeModem sets text mode again.
                    if (!SendAtCommand("AT+CMGF=0", out strTx, timeoutDefault))
                    {
                        _return = false;
                    }
                    // Generazione PDU
                    int actualLength = 0;
                    // An empty SMSC address makes the PDU start with "00", and the TPDU length is
                    // returned separately for the command below.
                    string pdu = GetPdu(destinatario, testoSMS, string.Empty, out actualLength);

                    // In PDU mode AT+CMGS takes the TPDU length in octets, without the SMSC part,
                    // which is why GetPdu computes it before putting the SMSC in front.
                    if (!SendDataXSMS("AT+CMGS=" + actualLength))
                    {
                        _return = false;
                    }
                    else
                    {
                        //Attendo la richiesta al messaggio >
                        timeIni = Environment.TickCount;
                        do
                        {
                            temp = _serialPort.ReadExisting();
                            strRx += temp;
                            timeNow = Environment.TickCount;

                        } while ((timeNow < (timeIni + 5000)) && !strRx.Contains(">") && !strRx.Contains("ERROR"));

                        if (!strRx.Contains(">"))
                        {
                            _return = false;
                        }
                        else
                        {
                            //è stata ricevuta la richiesta >
                            //Azzero il buffer di risposta
                            strRx = "";

                            //Invio il testo del messaggio
                            _serialPort.Write(pdu);
                            // The hex PDU ends with Ctrl+Z just like a text body.
                            _serialPort.Write(new char[] { (char)26 }, 0, 1);

                            //Attendo la risposta che contenga +CMGS e il valore di ritorno
                            //attendendo fino a 45 secondi
                            timeIni = Environment.TickCount;
                            do
                            {
                                temp = _serialPort.ReadExisting();
                                strRx += temp;
                                timeNow = Environment.TickCount;

                            } while ((timeNow < (timeIni + 45000)) && !strRx.Contains("+CMGS:"));

                            if (!strRx.Contains("+CMGS:"))
                            {
                                _return = false;
                            }
                            else
                            {
                                _return = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.SendSms: " + ex.Message);
            }

            return _return;
        }

        /// <summary>
        /// Invia un SMS con messaggio di ritorno stato invio
        /// </summary>
        /// <param name="destinatario">Telefono del destinatario con prefisso nazionale</param>
        /// <param name="testoSMS">testo del messaggio da inviare</param>
        /// <returns></returns>
        public static bool SendSmsWithStatusRep(string destinatario, string testoSMS)
        {
            // Sends in text mode after setting message parameters and new-message indications,
            // then waits for the +CDS status report and checks that it refers to this message.
            string strRx = string.Empty;
            double timeIni;
            double timeNow;
            string temp;
            bool _return = false;

            try
            {
                if (!InitializeModem())
                {
                    _return = false;
                }
                else
                {
                    //Imposto i parametri per l'invio
                    if (!SetTextModeParam())
                    {
                        _return = false;
                    }
                    else
                    {
                        //Imposto i parametri per la risposta del messaggio
                        if (!SetNewMsgIndicationToTE())
                        {
                            _return = false;
                        }
                        else
                        {
                            // Unlike the other two senders this one ends the CMGS line with CR LF
                            // through SendData.
                            if (!SendData("AT+CMGS=\"" + SanitizeAtParameter(destinatario) + "\""))
                            {
                                _return = false;
                            }
                            else
                            {
                                //Attendo la richiesta al messaggio >
                                timeIni = Environment.TickCount;
                                do
                                {
                                    temp = _serialPort.ReadExisting();
                                    strRx += temp;
                                    timeNow = Environment.TickCount;

                                } while ((timeNow < (timeIni + 5000)) && !strRx.Contains(">") && !strRx.Contains("ERROR"));

                                if (!strRx.Contains(">"))
                                {
                                    _return = false;
                                }
                                else
                                {

                                    //è stata ricevuta la richiesta >
                                    //Azzero il buffer di risposta
                                    strRx = "";

                                    //Invio il testo del messaggio
                                    _serialPort.Write(testoSMS);
                                    _serialPort.Write(new char[] { (char)26 }, 0, 1);


                                    //Attendo la risposta che contenga +CDS
                                    timeIni = Environment.TickCount;
                                    // The wait ends only on "+CDS:" or after 15000 ms; a +CMGS
                                    // line alone is not enough here.
                                    do
                                    {
                                        temp = _serialPort.ReadExisting();
                                        strRx += temp;
                                        timeNow = Environment.TickCount;

                                    } while ((timeNow < (timeIni + 15000)) && !strRx.Contains("+CDS:"));

                                    if (!strRx.Contains("+CDS:"))
                                    {
                                        _return = false;
                                    }
                                    else
                                    {
                                        // With CR LF removed, the +CMGS reference, the OK and the
                                        // status report follow each other on one line.
                                        string strTemp = strRx.Replace("\r\n", "");
                                        // splRes[1] holds everything after "CMGS:": the reference,
                                        // then "OK", then the report text.
                                        string[] splRes = Regex.Split(strTemp, "CMGS:");

                                        // Takes the report after the first "OK" and reads its
                                        // ninth comma field. For " 12OK+CDS: a,12,b,c,d,e,f,g,0"
                                        // the fields are "+CDS: a","12","b",...,"g","0", so rep is
                                        // "0"; a report with fewer fields makes the index throw,
                                        // which the catch rethrows.
                                        string rep = Regex.Split(splRes[1], "OK")[1].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)[8];

                                        if (rep.Equals("0"))
                                        {
                                            // The report must hold the trimmed +CMGS reference
                                            // between commas, so ",12," in the example above links
                                            // the report to this message.
                                            _return = Regex.Split(splRes[1], "OK")[1].Contains("," + Regex.Split(splRes[1], "OK")[0].Trim() + ",");
                                        }
                                        else
                                        {
                                            _return = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.SendSms: " + ex.Message);
            }

            return _return;
        }

        /// <summary>
        /// Cancella un SMS
        /// </summary>
        /// <param name="idSms">indice del messaggio da cancellare</param>
        /// <param name="memoria">memoria in cui è salvato il messaggio</param>
        /// <returns></returns>
        public static bool DeleteSms(string idSms, string memoria)
        {
            // Selects the storage named by memoria, then deletes the message at index idSms there;
            // true only when the delete reply holds "OK".
            string strRx = string.Empty;
            bool _return = false;

            try
            {
                // AT+CPMS stays in effect on the modem, so later listing and reading commands also
                // use the storage chosen here.
                if (!SendAtCommand("AT+CPMS=" + "\"" + SanitizeAtParameter(memoria) + "\"", out strRx, timeoutDefault))
                {
                    _return = false;
                }
                else
                {
                    // Both arguments are cleaned, so "3" becomes the command AT+CMGD=3.
                    if (!SendAtCommand("AT+CMGD=" + SanitizeAtParameter(idSms), out strRx, timeoutDefault))
                    {
                        _return = false;
                    }
                    // The result comes from the reply text alone; if the send returned false the
                    // reply is empty and this gives false.
                    if (strRx.Contains("OK"))
                        _return = true;
                    else
                        _return = false;
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.DeleteSms: " + ex.Message);
            }

            return _return;
        }

        /// <summary>
        /// Inizializza il modem
        /// </summary>
        /// <returns></returns>
        public static bool InitializeModem()
        {
            // Runs both setup commands even when the first fails and returns false if either did;
            // the SMS and credit methods call it before their own commands.
            string strRx = string.Empty;
            bool _return = true;

            try
            {
                //Impostazione SMS text mode
                if (!SetSmsText())
                {
                    _return = false;
                }

                //Scambio dati in corretta codifica
                if (!SetRightTEChrSet())
                {
                    _return = false;
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.InitializeModem: " + ex.Message);
            }

            return _return;
        }

        /// <summary>
        /// Invia un comando AT Generico
        /// </summary>
        /// <param name="atCommand">comando AT</param>
        /// <param name="strRx">Risposta in output</param>
        /// <param name="timeout">attesa in millisecondi</param>
        /// <returns></returns>
        public static bool SendAtCommand(string atCommand, out string strRx, double timeout)
        {
            // Writes one command and collects the reply until it holds "OK" or "ERROR" or timeout
            // ms pass. Returns false only when the port is closed; a timeout still returns true
            // with whatever arrived, so callers must check the text.
            bool _return = true;
            string strRxTemp = string.Empty;
            string temp = string.Empty;
            strRx = string.Empty;

            // Clears any input still waiting, such as unsolicited notices, so it is not taken for
            // this command's reply; ReadExisting throws on a closed port, hence the IsOpen check.
            string brutRead = _serialPort.IsOpen ? _serialPort.ReadExisting() : string.Empty;

            try
            {
                if (!SendData(atCommand))
                {
                    _return = false;
                }
                else
                {
                    double timeIni = Environment.TickCount;
                    double timeNow = 0;
                    bool inTime = true;
                    bool res_ok = false;
                    bool res_err = false;

                    // The loop reads without sleeping, and it stops on the first chunk that brings
                    // the total to "OK" or "ERROR" anywhere, including inside message text.
                    while (inTime && !res_ok && !res_err)
                    {
                        temp = _serialPort.ReadExisting();
                        strRxTemp += temp;

                        timeNow = Environment.TickCount;
                        inTime = (timeNow < (timeIni + timeout));

                        // Plain substring tests on everything gathered so far, so a marker split
                        // across two reads is still found once both parts have arrived.
                        res_ok = strRxTemp.Contains("OK");
                        res_err = strRxTemp.Contains("ERROR");


                    }
                    // The caller gets the full raw text, including the echoed command if the modem
                    // echoes, which is why callers strip the command text.
                    strRx = strRxTemp;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("JSMComunication.SendAtCommand: " + ex.Message);
            }

            return _return;
        }


        /// <summary>
        /// Restituisce l'elenco delle com disponibili
        /// </summary>
        /// <returns></returns>
        public static string[] GetListCom()
        {
            // Probes every port name the system reports and writes one console line per port, plus
            // manufacturer and model for each port with a modem.
            string[] comLst = SerialPort.GetPortNames();
            for (int m = 0; m <= comLst.GetUpperBound(0); m++)
            {
                // TestCom opens and closes its own port, so the shared port stays untouched during
                // the probe.
                if (TestCom(comLst[m]))
                {
                    Console.WriteLine(comLst[m] + " MODEM");
                    // The shared port must be closed before calling, since its PortName is
                    // reassigned; after the loop it is left set to the last port that answered.
                    _serialPort.PortName = comLst[m];
                    _serialPort.Open();
                    Console.WriteLine(GetManufacturer() + " " + GetModel());
                    _serialPort.Close();
                }
                else
                    Console.WriteLine(comLst[m] + " KO");

            }
            return comLst;
        }

        /// <summary>
        /// Restituisce la prima com disponibile
        /// </summary>
        /// <returns></returns>
        public static string GetComPortAvailable()
        {
            // Returns the name of the first port where TestCom gets an "OK", or an empty string
            // when none does.
            string[] comLst = SerialPort.GetPortNames();
            string comPortFind = string.Empty;
            bool found = false;
            for (int m = 0; m <= comLst.GetUpperBound(0); m++)
            {
                // After a hit the rest of the loop probes nothing, so each port is opened at most
                // once and only up to the first modem.
                if (!found)
                {
                    if (TestCom(comLst[m]))
                    {
                        comPortFind = comLst[m];
                        found = true;
                    }
                }
            }
            return comPortFind;
        }

        /// <summary>
        /// Riavvia il modem
        /// </summary>
        /// <returns></returns>
        public static bool ResetModem()
        {
            // Sends AT+CFUN=1,1 and returns true only when "OK" comes back within timeoutDefault.
            string strRx = string.Empty;
            bool _return = false;

            try
            {
                if (!SendAtCommand("AT+CFUN=1,1", out strRx, timeoutDefault))
                {
                    _return = false;
                }
                else
                {
                    if (strRx.Contains("OK"))
                        _return = true;
                    else
                        _return = false;
                }

            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.ResetModem: " + ex.Message);
            }

            return _return;

        }

        /// <summary>
        /// Imposta il set di carattteri corretto
        /// </summary>
        /// <returns></returns>
        public static bool SetRightTEChrSet()
        {
            // Selects the IRA character set with AT+CSCS; InitializeModem runs this on every SMS
            // call, so the text written by the senders is in that set.
            string strRx = string.Empty;
            bool _return = false;

            try
            {
                if (!SendAtCommand("AT+CSCS=\"IRA\"", out strRx, timeoutDefault))
                {
                    _return = false;
                }
                else
                {
                    if (strRx.Contains("OK"))
                        _return = true;
                    else
                        _return = false;
                }

            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.SetRightTEChrSet: " + ex.Message);
            }

            return _return;


        }

        /// <summary>
        /// Imposta la notifica dei nuovi messaggi e dei rapporti di stato
        /// </summary>
        public static bool SetNewMsgIndicationToTE()
        {
            // SendSmsWithStatusRep relies on this setting to get the +CDS status report on the
            // port; true only with "OK" in the reply.
            string strRx = string.Empty;
            bool _return = false;

            try
            {
                if (!SendAtCommand("AT+CNMI=2,1,0,1,0", out strRx, timeoutDefault))
                {
                    _return = false;
                }
                else
                {
                    if (strRx.Contains("OK"))
                        _return = true;
                    else
                        _return = false;
                }

            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.SetNewMsgIndicationToTE: " + ex.Message);
            }

            return _return;

        }

        /// <summary>
        /// Imposta la modalità textmode con parametri
        /// </summary>
        public static bool SetTextModeParam()
        {
            // Sets the text-mode send parameters used before each SendSmsWithStatusRep; true only
            // with "OK" in the reply.
            string strRx = string.Empty;
            bool _return = false;

            try
            {
                if (!SendAtCommand("AT+CSMP=49,,0,242", out strRx, timeoutDefault))
                {
                    _return = false;
                }
                else
                {
                    if (strRx.Contains("OK"))
                        _return = true;
                    else
                        _return = false;
                }

            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.SetTextModeParam: " + ex.Message);
            }

            return _return;

        }

        /// <summary>
        /// Verifica se su una porta COM è presente un modem
        /// </summary>
        /// <param name="comPort"></param>
        /// <returns></returns>
        public static bool TestCom(string comPort)
        {
            // Returns true when the named port opens and answers "AT" with "OK" within 10000 ms;
            // any failure on the way, including an open that fails, gives false.
            string strRx = string.Empty;
            string temp = string.Empty;
            bool _return = false;
            double timeIni;
            double timeNow;

            // A separate port object leaves the shared port's name and state alone while probing.
            SerialPort _portTest = new SerialPort();
            _portTest.PortName = comPort;
            _portTest.BaudRate = _baudRate;

            try
            {
                // A busy or missing port fails to open and, as any failed probe, gives false, so
                // the search for the modem goes on with the other ports.
                _portTest.Open();
                _return = false;

                if (_portTest.IsOpen)
                {

                    strRx = "";
                    // Writes are limited to 10000 ms too, so a port that never accepts data ends
                    // in the catch instead of blocking.
                    _portTest.WriteTimeout = 10000;
                    // Tx
                    _portTest.Write("AT\r\n");

                    // Rx - timeout after 10000 ms
                    timeIni = Environment.TickCount;
                    // Same polling pattern as SendAtCommand, but only "OK" ends the wait early; an
                    // "ERROR" reply waits out the full 10000 ms.
                    do
                    {
                        temp = _portTest.ReadExisting();
                        strRx += temp;
                        timeNow = Environment.TickCount;

                    } while ((timeNow < (timeIni + 10000)) && !strRx.Contains("OK"));

                    if (!strRx.Contains("OK"))
                    {
                        _return = false;
                    }
                    else
                    {
                        _return = true;
                    }
                    // The probe port is closed once the reply is read, and in the catch below when
                    // the probe fails.
                    _portTest.Close();
                }
            }
            catch (Exception)
            {
                _portTest.Close();
                _return = false;
            }
            return _return;
        }


        /// <summary>
        /// Restituisce tutti gli SMS da leggere presenti nel modem
        /// </summary>
        /// <param name="outSms">Collezione di tipo chiave valore (Memoria / SMS - Array)</param>
        /// <returns></returns>
        public static bool GetAllSmsNoRead(out Dictionary<string, string[]> outSms)
        {
            // Collects unread messages from phone storage "ME" and then SIM storage "SM", adding a
            // key only for storage that has at least one entry; outSms is never null.
            string strRx = string.Empty;
            bool _return = true;
            List<string> lstIdSms = new List<string>();
            outSms = new Dictionary<string, string[]>();

            try
            {

                string[] arrSmsIn = null;
                string[] arrSmsOut = null;

                // When the "ME" query fails, "SM" is not queried and the result is false with an
                // empty dictionary.
                if (!GetSmsUnRead("ME", out arrSmsIn))
                {
                    _return = false;
                }
                else
                {
                    // GetSmsUnRead leaves arrSms null when no "+CMGL:" entry was listed, so a
                    // missing key means no unread messages there.
                    if (arrSmsIn != null)
                    {
                        if (arrSmsIn.Length > 0)
                        {
                            outSms.Add("ME", arrSmsIn);
                        }
                    }

                    // Aggiunta SIM
                    if (!GetSmsUnRead("SM", out arrSmsOut))
                    {
                        _return = false;
                    }
                    else
                    {
                        if (arrSmsOut != null)
                        {
                            if (arrSmsOut.Length > 0)
                            {
                                outSms.Add("SM", arrSmsOut);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.GetAllSmsNoRead: " + ex.Message);
            }

            return _return;
        }

        /// <summary>
        /// Restituisce tutti gli SMS già letti presenti nel modem
        /// </summary>
        /// <param name="outSms">Collezione di tipo chiave valore (Memoria / SMS - Array)</param>
        /// <returns></returns>
        public static bool GetAllSmsRead(out Dictionary<string, string[]> outSms)
        {
            // Same two-storage walk as GetAllSmsNoRead, but for messages already read.
            string strRx = string.Empty;
            bool _return = true;

            List<string> lstIdSms = new List<string>();
            outSms = new Dictionary<string, string[]>();

            try
            {

                string[] arrSmsIn = null;
                string[] arrSmsOut = null;

                if (!GetSmsRead("ME", out arrSmsIn))
                {
                    _return = false;
                }
                else
                {
                    if (arrSmsIn != null)
                    {
                        if (arrSmsIn.Length > 0)
                        {
                            outSms.Add("ME", arrSmsIn);
                        }
                    }

                    // Aggiunta SIM
                    if (!GetSmsRead("SM", out arrSmsOut))
                    {
                        _return = false;
                    }
                    else
                    {
                        if (arrSmsOut != null)
                        {
                            if (arrSmsOut.Length > 0)
                            {
                                outSms.Add("SM", arrSmsOut);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.GetAllSmsRead: " + ex.Message);
            }

            return _return;
        }
        /// <summary>
        /// Restituisce tutti gli SMS già letti
        /// </summary>
        /// <param name="typeMemory">Memoria di cui si vuole leggere SMS</param>
        /// <param name="arrSms">Array degli SMS già letti</param>
        /// <returns></returns>
        public static bool GetSmsRead(string typeMemory, out string[] arrSms)
        {
            // Selects typeMemory and lists its read messages as one string per message; arrSms
            // stays null on failure or when none are listed.
            string strRx = string.Empty;
            bool _return = true;

            try
            {
                arrSms = null;

                if (!InitializeModem())
                {
                    _return = false;
                }
                else
                {
                    // The storage choice stays on the modem after this call, so the last storage
                    // listed stays selected.
                    if (!SendAtCommand("AT+CPMS=\"" + SanitizeAtParameter(typeMemory) + "\"", out strRx, timeoutDefault))
                    {
                        _return = false;
                    }
                    else
                    {
                        strRx = string.Empty;
                        if (!SendAtCommand("AT+CMGL=\"REC READ\"", out strRx, timeoutDefault))
                        {
                            _return = false;
                        }
                        else
                        {
                            // After these removals each entry joins its header and body; the text
                            // is not cut at "OK", so the last entry keeps the trailing "OK".
                            strRx = strRx.Replace("AT+CMGL=\"REC READ\"", "");
                            strRx = strRx.Replace("\r", "");
                            strRx = strRx.Replace("\n", "");
                            if (!strRx.Contains("OK"))
                            {
                                _return = false;
                            }
                            else
                            {
                                // A reply of just "OK" gives true with arrSms still null, which
                                // the callers read as no messages.
                                if (strRx.Contains("+CMGL:"))
                                {
                                    arrSms = strRx.Split(new string[] { "+CMGL:" }, StringSplitOptions.RemoveEmptyEntries);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.GetSmsRead: " + ex.Message);
            }

            return _return;
        }

        /// <summary>
        /// Restituisce tutti gli SMS da leggere
        /// </summary>
        /// <param name="typeMemory">Memoria di cui si vuole leggere SMS</param>
        /// <param name="arrSms">Array degli SMS da leggere</param>
        /// <returns></returns>
        public static bool GetSmsUnRead(string typeMemory, out string[] arrSms)
        {
            // Same steps as GetSmsRead but lists unread messages; the error message reused from
            // GetSmsRead keeps that name.
            string strRx = string.Empty;
            bool _return = true;

            try
            {
                arrSms = null;

                if (!InitializeModem())
                {
                    _return = false;
                }
                else
                {
                    if (!SendAtCommand("AT+CPMS=\"" + SanitizeAtParameter(typeMemory) + "\"", out strRx, timeoutDefault))
                    {
                        _return = false;
                    }
                    else
                    {
                        strRx = string.Empty;
                        if (!SendAtCommand("AT+CMGL=\"REC UNREAD\"", out strRx, timeoutDefault))
                        {
                            _return = false;
                        }
                        else
                        {
                            strRx = strRx.Replace("AT+CMGL=\"REC UNREAD\"", "");
                            strRx = strRx.Replace("\r", "");
                            strRx = strRx.Replace("\n", "");
                            if (!strRx.Contains("OK"))
                            {
                                _return = false;
                            }
                            else
                            {
                                // For a listing with one entry the array holds one string starting
                                // after "+CMGL:", e.g. ' 4,"REC UNREAD",...text' plus the trailing
                                // "OK".
                                if (strRx.Contains("+CMGL:"))
                                {
                                    arrSms = strRx.Split(new string[] { "+CMGL:" }, StringSplitOptions.RemoveEmptyEntries);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _return = false;
                throw new Exception("JSMComunication.GetSmsRead: " + ex.Message);
            }

            return _return;
        }

        /// <summary>
        /// Verifica la copertura di rete di un modem
        /// </summary>
        /// <returns></returns>
        public static bool VerifyCoverage()
        {
            // Returns true when the first number of the +CSQ reply is neither "0" nor "99"; unlike
            // the other methods every exception here is caught and turned into false.
            string[] arrTemp = null;
            bool _return = false;
            string strRx = string.Empty;

            arrTemp = null;

            try
            {
                // This check runs InitializeModem first, so it also resets text mode and the
                // character set.
                if (!InitializeModem())
                {
                    _return = false;
                }
                else
                {
                    //Richiedo la qualità del segnale
                    if (!SendAtCommand("AT+CSQ", out strRx, timeoutDefault))
                    {
                        _return = false;
                    }
                    else
                    {
                        strRx = strRx.Replace("AT+CSQ", "");
                        strRx = strRx.Replace("\r", "");
                        strRx = strRx.Replace("\n", "");
                        if (!strRx.Contains("OK"))
                        {
                            _return = false;
                        }
                        else
                        {
                            // Text from the last OK on is dropped so only the +CSQ line is left to
                            // split.
                            strRx = strRx.Substring(0, strRx.LastIndexOf("OK"));
                            arrTemp = strRx.Split(new string[] { "+CSQ:" }, StringSplitOptions.RemoveEmptyEntries);

                            if (arrTemp.Length > 0)
                            {
                                // For "+CSQ: 17,99" the first piece is " 17,99", its first comma
                                // field trimmed is "17", and that gives true.
                                string strTemp = arrTemp[0].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)[0].Trim();

                                //Se stampa 0 o 99 non c'è copertura
                                if (!strTemp.Equals("0") && !strTemp.Equals("99"))
                                {
                                    _return = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A closed port, a reply with no comma fields or any parse error all end here as
                // false.
                _return = false;
            }

            return _return;
        }

        /// <summary>
        /// Restituisce il PDU necessario in caso di SMS con caratteri speciali
        /// </summary>
        /// <param name="number"></param>
        /// <param name="message"></param>
        /// <param name="smscAddress"></param>
        /// <param name="actualLength"></param>
        /// <returns></returns>
        public static string GetPdu(string number, string message, string smscAddress, out int actualLength)
        {
            // Builds an SMS-SUBMIT PDU in hex with 7-bit text, and reports through actualLength
            // the TPDU length in octets. Example: number "+12345", message "hi", empty SMSC gives
            // "00" + "1100059121 43F5 0000A702E834" without the space, 13 TPDU octets, so
            // actualLength is 13.
            byte numberType;
            string numberSp;
            // A leading '+' is removed from the digits and sets type 0x91; without it the number
            // is used as it is with type 0x81.
            if (number.StartsWith("+"))
            {
                numberType = 0x91;
                numberSp = number.Substring(1);
            }
            else
            {
                numberType = 0x81;
                numberSp = number;
            }

            byte smscType;
            string smscSp;
            // The SMSC gets the same '+' handling; an empty SMSC takes the 0x81 branch, but
            // EncodeSmscAddress drops the type for empty input.
            if (smscAddress.StartsWith("+"))
            {
                smscType = 0x91;
                smscSp = smscAddress.Substring(1);
            }
            else
            {
                smscType = 0x81;
                smscSp = smscAddress;
            }

            byte numberOfCharacters;
            // Runs first, so text over 160 septets throws ArgumentException before any PDU is
            // built.
            byte[] encodedMessage = EncodeText(message, out numberOfCharacters);
            string encodedSmscAddress = EncodeSmscAddress(smscSp, smscType);

            System.Text.StringBuilder
                    pdu = new System.Text.StringBuilder();

            // The TP-Data-Coding-Scheme octet 0x00 below marks the default 7-bit alphabet, which
            // matches the packing done by EncodeText.
            pdu.Append(IntToHex(0x11));             // SMS-SUBMIT
            pdu.Append(IntToHex(0x00));             // TP-Message-Reference
            pdu.Append(EncodeDestinationAddress(numberSp, numberType));
            pdu.Append(IntToHex(0x00));             // TP-PID
            pdu.Append(IntToHex(0x00));             // Data coding Scheme
            pdu.Append(IntToHex(0xA7));             // TP-Validity-Period
            pdu.Append(IntToHex(numberOfCharacters));   // TP-User-Data-Length
            pdu.Append(IntToHex(encodedMessage));   // TP-User-Data

            // Every octet is two hex characters, so half the builder's length is the TPDU octet
            // count; measured before the SMSC part goes in, since AT+CMGS must not count it.
            actualLength = pdu.Length / 2;

            // The SMSC field goes in front only after the length has been taken.
            pdu.Insert(0, encodedSmscAddress);

            return pdu.ToString();
        }


        /// <summary>
        /// Restituisce il credito residuo del telefono
        /// </summary>
        /// <returns></returns>
        public static string GetCredito() 
        {
            // Asks for the operator and then runs the credit routine for the two names
            // GetOperatore can normalize to; any other operator, or a failed routine, gives an
            // empty string.
            string credito = string.Empty;
            // The exact string match works only when GetOperatore has cut the reply down to one of
            // those names.
            string operatore = GetOperatore();

            // Verifica operatore
            if (string.Equals(operatore, "TIM")) TimGetCredito(out credito);
            else if (string.Equals(operatore, "WIND")) WindGetCredito(out credito );

            return credito;
        }
        /// <summary>
        /// Restituisce l'operatore del telefono
        /// </summary>
        /// <returns></returns>
        public static string GetOperatore()
        {
            // Returns the raw +COPS reply, or just a known operator name when the reply contains
            // it; empty when modem setup fails.
            string message = string.Empty;
            bool _return = false;
            //String del comando
            string strAtCommand = "AT+COPS?";

            try
            {
                //Se l'inizializzazione è andata a buon fine
                if (InitializeModem())
                {
                    //Se invio il comando e non mi va in errore
                    if (SendAtCommand(strAtCommand, out message, timeoutDefault))
                    {
                        // Both checks run, so a reply containing both names ends as the second
                        // one.
                        if (message.Contains("TIM")) message = "TIM";
                        if (message.Contains("WIND")) message = "WIND";
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return message;
        }
        /// <summary>
        /// Restituisce il credito residuo per Wind
        /// </summary>
        /// <returns></returns>
        public static bool WindGetCredito(out string message)
        {
            // Requests the balance by SMS, waits for the reply SMS in SIM storage and puts the
            // amount text into message; returns false when no reply comes or it lacks the marker.
            bool _return = false;
            message = string.Empty;
            try
            {
                if (InitializeModem())
                {
                    // SendSms does its own InitializeModem, so setup runs twice on this path.
                    if (!SendSms("4155", "SALDO"))
                    {
                        message = "Non è stato possibile recuperare il credito!";
                    }
                    else
                    {
                        Dictionary<string, string[]> unreadSms = new Dictionary<string, string[]>();
                        // The reply comes some seconds after the request: the unread entries are
                        // read again until SIM storage holds one, for up to timeoutDefault ms.
                        double timeIni = Environment.TickCount;
                        do
                        {
                            GetAllSmsNoRead(out unreadSms);
                        } while (!unreadSms.ContainsKey("SM") && Environment.TickCount < timeIni + timeoutDefault);

                        // With no unread SIM message before the time limit, the method returns
                        // false and message stays empty.
                        if (!unreadSms.ContainsKey("SM")) return false;
                        string[] tempSplit = unreadSms["SM"];
                        // The last entry is taken as the newest reply, since entries keep the
                        // modem's listing order.
                        string temp = tempSplit.GetValue(tempSplit.Length - 1).ToString();
                        string start = "Credito residuo: ";
                        if (!temp.Contains(start)) return false;
                        // The amount is the text between the marker and the first "euro": "...
                        // Credito residuo: 5,20 euro" yields "5,20 " with its trailing space.
                        int startpos = temp.IndexOf(start);
                        int endpos = temp.IndexOf("euro");
                        message = temp.Substring(startpos + start.Length, endpos - startpos - start.Length);

                        _return = true;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return _return;
        }
        /// <summary>
        /// Restituisce il credito residuo per il vodafone
        /// </summary>
        /// <returns></returns>
        public static bool VodafoneGetCredito(out string message)
        {
            // Uses a dial command instead of an SMS to ask for the balance, then reads the reply
            // SMS from SIM storage the same way as the other credit routines.
            bool _return = false;
            string strAtCommand = "AT";
            message = string.Empty;

            try
            {
                if (InitializeModem())
                {
                    // The trailing ';' ends the dial command itself; SanitizeAtParameter is not
                    // used because the string is fixed here.
                    strAtCommand = "ATD 404;";
                    if (!SendAtCommand(strAtCommand, out message, timeoutDefault))
                    {
                        message = "Non è stato possibile recuperare il credito!";
                    }
                    else
                    {
                        Dictionary<string, string[]> unreadSms = new Dictionary<string, string[]>();
                        // The reply comes some seconds after the request: the unread entries are
                        // read again until SIM storage holds one, for up to timeoutDefault ms.
                        double timeIni = Environment.TickCount;
                        do
                        {
                            GetAllSmsNoRead(out unreadSms);
                        } while (!unreadSms.ContainsKey("SM") && Environment.TickCount < timeIni + timeoutDefault);

                        // On this early return, message still holds the raw reply of the dial
                        // command.
                        if (!unreadSms.ContainsKey("SM")) return false;
                        string[] tempSplit = unreadSms["SM"];
                        string temp = tempSplit.GetValue(tempSplit.Length - 1).ToString();
                        string start = "Traff.Disponibile ";
                        if (!temp.Contains(start)) return false;
                        int startpos = temp.IndexOf(start);
                        // The amount is the text between the marker and ". Ult. Addebito ", e.g.
                        // "Traff.Disponibile 5,20. Ult. Addebito ..." yields "5,20".
                        int endpos = temp.IndexOf(". Ult. Addebito ");
                        message = temp.Substring(startpos + start.Length, endpos - startpos - start.Length);

                        _return = true;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return _return;
        }
        /// <summary>
        /// Restiuisce il credito residuo per il Tim
        /// </summary>
        /// <returns></returns>
        public static bool TimGetCredito(out string message)
        {
            // Same steps as the other SMS-based credit routine, with its own service number and
            // request text; message gets the text between the marker and "euro".
            bool _return = false;
            message = string.Empty;
            //'PRE CRE : dettaglio ricaricabile
            //'PRE CRE SIN : dettaglio ricaricabile del SIM
            //'PRE TER 1 : dettaglio ricaricabile del SIM telefono #1 (1/2/3/4)
            try
            {
                if (InitializeModem())
                {
                    // The request text asks for the SIM's own balance, as listed in the notes
                    // above.
                    if(!SendSms("40916", "PRE CRE SIN"))
                    {
                        message = "Non è stato possibile recuperare il credito!";
                    }
                    else
                    {
                        Dictionary<string, string[]> unreadSms = new Dictionary<string, string[]>();
                        // The reply comes some seconds after the request: the unread entries are
                        // read again until SIM storage holds one, for up to timeoutDefault ms.
                        double timeIni = Environment.TickCount;
                        do
                        {
                            GetAllSmsNoRead(out unreadSms);
                        } while (!unreadSms.ContainsKey("SM") && Environment.TickCount < timeIni + timeoutDefault);

                        // Any unread SIM message ends the wait, so an unrelated message arriving
                        // first is what gets parsed below.
                        if (!unreadSms.ContainsKey("SM")) return false;
                        string[] tempSplit = unreadSms["SM"];
                        string temp = tempSplit.GetValue(tempSplit.Length - 1).ToString();
                        // When the last SIM entry lacks this marker the method returns false with
                        // message still empty.
                        string start = "Credito residuo: ";
                        if (!temp.Contains(start)) return false;
                        int startpos = temp.IndexOf(start);
                        int endpos = temp.IndexOf("euro");
                        message = temp.Substring(startpos + start.Length, endpos - startpos - start.Length);

                        _return = true;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return _return;
        }
    }
}
