/*
 * Builds fixed-width sample records for discount, nutrition, ingredient, slaughterhouse,
 * traceability, grade and origin tables from zero-padded numbers and GetEcodingBlankString text.
 * It also builds report get and delete requests from the form's radio buttons. Records read back
 * are decoded too: PLU records in two layouts are sliced by byte offset in the encoding from
 * GetEncodeFromVersion and appended as comma-separated lines to GetData/PLUData.txt. Key layouts
 * become CKeyData entries in the shared m_arrKeypad list, and self-service layouts are also
 * written to text files. Each parser reads fields in a fixed order, every offset being the running
 * sum of earlier widths.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Define;

namespace OCX_Csharp
{
    public partial class Form1 : Form
    {
        #region Sample Data
        /// <summary>
        /// Concatenates fourteen fields into one 91-character record, with widths 6, 4, 6, 6, 6, 6,
        /// 10, 10, 8, 8, 6, 6, 7 and 2. Each numeric mask pads with leading zeros to its width but
        /// never truncates. A value with more digits than its mask would lengthen the record and
        /// shift every later field.
        /// </summary>
        private string MakeDiscountSampleData()
        {
            string strData = "";
            // "{0:000000}" turns 1 into "000001"; the count of zeros in each mask is the minimum
            // field width.
            strData += string.Format("{0:000000}", 1);      // Discount No.
            strData += string.Format("{0:0000}", 1);        // Type
            strData += string.Format("{0:000000}", 1);      // Group No.
            // 7319 is written as "007319", filling the six-character field.
            strData += string.Format("{0:000000}", 7319);   // Bar Code
            strData += string.Format("{0:000000}", 100);    // Percent
            strData += string.Format("{0:000000}", 200);     // Limit Amount
            // Ten-digit field, so 1000 becomes "0000001000".
            strData += string.Format("{0:0000000000}", 1000); // Price
            strData += string.Format("{0:0000000000}", 2000); // QTY
            // The date and time fields are appended as literal strings with no padding, so each
            // must already have its fixed length: eight characters for the dates and six for the
            // times.
            strData += "20120625";                          // Begin Date
            strData += "20120626";                        // End Date
            strData += "090000";                          // Begin Time
            strData += "205959";                          // End Time
            // Seven characters copied as they are; only the characters 0 and 1 appear in the
            // sample.
            strData += "1011011";                        // Valid Day
            // The two-character trailing field closes the record at 91 characters.
            strData += "00";                          // Available flag

            return strData;
        }

        /// <summary>
        /// Builds one nutrition record from a six-digit index, three GetEcodingBlankString text
        /// fields (widths 100, 50 and 10), two four-digit values, a two-digit display type and
        /// fifteen four-digit display values. The numeric parts alone take 6 + 4 + 4 + 2 + 60 = 76
        /// characters.
        /// </summary>
        private string MakeNutrifactSampleData()
        {
            string strData = "";
            strData += string.Format("{0:000000}", 1);  // Index

            // The text fields are built with the widths passed as the second argument and must sit
            // between the index and the calorie value in this order.
            strData += GetEcodingBlankString("Description sample", 100);
            strData += GetEcodingBlankString("Serving size", 50);
            strData += GetEcodingBlankString("Serv per", 10);

            // 100 becomes "0100"; a value of 10000 or more would need a fifth digit and shift the
            // rest.
            strData += string.Format("{0:0000}", 100);   //Calory
            strData += string.Format("{0:0000}", 10);    //Daily Value(%)

            // Nutrifact
            strData += string.Format("{0:00}", 0);       //display type
            // Fifteen four-digit display values follow the two-digit display type; a field's
            // position in the record is what identifies it, so display 1 must come first.
            strData += string.Format("{0:0000}", 1);     // display 1
            strData += string.Format("{0:0000}", 2);     // display 2
            strData += string.Format("{0:0000}", 3);     // display 3
            strData += string.Format("{0:0000}", 3);     // display 4
            strData += string.Format("{0:0000}", 0);     // display 5
            strData += string.Format("{0:0000}", 2);     // display 6
            strData += string.Format("{0:0000}", 5);     // display 7
            strData += string.Format("{0:0000}", 10);     // display 8
            strData += string.Format("{0:0000}", 5);     // display 9
            strData += string.Format("{0:0000}", 4);     // display 10
            strData += string.Format("{0:0000}", 2);     // display 11
            strData += string.Format("{0:0000}", 2);     // display 12
            strData += string.Format("{0:0000}", 2);     // display 13
            strData += string.Format("{0:0000}", 3);     // display 14
            strData += string.Format("{0:0000}", 3);     // display 15

            return strData;
        }


        /// <summary>
        /// Builds an ingredient record whose six-digit number comes from the caller, followed by
        /// one text field requested with width 1300. Passing 0 gives "000000"; a number above
        /// 999999 would produce more than six digits and push the text field out of place.
        /// </summary>
        private string MakeIngredientSampleData(int nIngredientNo)
        {
            string strData = "";
            strData += string.Format("{0:000000}", nIngredientNo); // Ingredient No.

            strData += GetEcodingBlankString("Ingredient sample", 1300);

            return strData;
        }

        /// <summary>
        /// Builds a slaughterhouse record: a six-digit number followed by a Hangul name field
        /// requested with width 49.
        /// </summary>
        private string MakeKrSlaughterSampleData()
        {
            string strData = "";
            strData += string.Format("{0:000000}", 1);    // slaughter No.

            // Name
            strData += GetEcodingBlankString("횡성도축장", 49);
            
            return strData;
        }

        /// <summary>
        /// Builds a traceability record that interleaves fixed-width numbers and text fields; the
        /// order of the appends is the record layout, so inserting or moving a line changes the
        /// position of every later field.
        /// </summary>
        private string MakeKrTraceabilitySampleData()
        {
            string strData = "";

            // Index of this record, padded to six digits.
            strData += string.Format("{0:000000}", 1);  // TraceStore Index.
            strData += GetEcodingBlankString("002036451929", 20);  // Traceability No.
            // "{0:0}" yields a single digit, so this field is one character wide and holds 0 to 9
            // without widening.
            strData += string.Format("{0:0}", 0);       // Slaughter Type
            // The date is formatted from an integer with an eight-digit mask, so a value with
            // fewer digits would gain leading zeros rather than fail.
            strData += string.Format("{0:00000000}", 20120501);  // Slaughter date
            strData += GetEcodingBlankString("1++", 10);  //Grade           
            strData += string.Format("{0:00000000}", 20140120);  // Expiry date                        
            // 9500 becomes "009500".
            strData += string.Format("{0:000000}", 9500); // Averaged Weight.
            strData += GetEcodingBlankString("한우", 30);  //Type
            // Two-digit fields: 1 becomes "01".
            strData += string.Format("{0:00}", 1);  // Leg Descr.
            strData += string.Format("{0:00}", 1);  // Ownership Descr.

            // Name
            strData += GetEcodingBlankString("횡성도축장", 100);
            // The text fields that follow are requested with widths 10, 50, 50, 100, 100, 50 and
            // 40, in that order; the samples are Hangul strings.
            strData += GetEcodingBlankString("합격", 10);
            strData += GetEcodingBlankString("횡성한우", 50);
            strData += GetEcodingBlankString("유기농사료", 50);
            strData += GetEcodingBlankString("약품", 100);
            strData += GetEcodingBlankString("횡성가공장", 100);
            strData += GetEcodingBlankString("김씨네농장", 50);
            strData += GetEcodingBlankString("묶음부위", 40);
            // Two single-digit flags come next, then three four-digit values.
            strData += string.Format("{0:0}", 0);  // freezing
            strData += string.Format("{0:0}", 0);  // street
            strData += string.Format("{0:0000}", 1);  //slaughter
            strData += string.Format("{0:0000}", 1);  //checkguidance
            strData += string.Format("{0:0000}", 1);  //qualitygrade
            // A last text field, requested with width 40, closes the record.
            strData += GetEcodingBlankString("02102", 40);
            return strData;
        }

        /// <summary>
        /// Builds a grade record: a six-digit grade index, a text field requested with width 49,
        /// then a six-digit index labelled traceability index.
        /// </summary>
        private string MakeGradeSampleData()
        {
            string strData = "";
            strData += string.Format("{0:000000}", 1);    // grade index
            strData += GetEcodingBlankString("1++", 49);
            strData += string.Format("{0:000000}", 1);    // traceability index
            return strData;
        }


        /// <summary>
        /// Builds an origin record: a six-digit index followed by a Hangul place-name text field
        /// requested with width 30.
        /// </summary>
        private string MakeOriginSampleData()
        {
            string strData = "";
            strData += string.Format("{0:000000}", 1);     //Origin index
            strData += GetEcodingBlankString("서울", 30);
            return strData;
        }

        /// <summary>
        /// Builds a report request from a six-digit order number and a two-character selector taken
        /// from the rdX1/rdX2 radio buttons. For the tax, department V02 and scale V02 report
        /// types, an order of 0 is raised to 1 because those reports start at index 1. All other
        /// types keep 0.
        /// </summary>
        private string MakeGetReportString(int nDataType, int nOrder)
        {
            string strData = "";

            switch (nDataType)
            {
                // Example: DF_DATA_REPORT_TAX with nOrder 0 and rdX1 checked gives "000001" + "00"
                // = "00000100"; the same call with a type outside these three gives "00000000".
                case CCommon.DF_DATA_REPORT_TAX:
                case CCommon.DF_DATA_REPORT_DEPT_V02:
                case CCommon.DF_DATA_REPORT_SCALE_V02:
                    if (nOrder == 0)
                        nOrder = 1; // Start index : 1
                    break;

            }

            // The order is zero-padded to six digits, so 25 becomes "000025".
            strData = string.Format("{0:000000}", nOrder);

            // rdX1 selects "00" and rdX2 selects "01"; if neither is checked nothing is appended
            // and the request is only six characters long.
            if (rdX1.Checked) strData += "00";
            else if (rdX2.Checked) strData += "01";


            return strData;
        }


        /// <summary>
        /// Builds a delete request made only of a two-character code: "00" for rdDeleteX1, "01" for
        /// rdDeleteX2 and "02" for rdDeleteAll, tested in that order. With none checked the result
        /// is an empty string.
        /// </summary>
        private string MakeDeleteReportString()
        {

            string strData = "";

            if (rdDeleteX1.Checked) strData += "00";
            else if (rdDeleteX2.Checked) strData += "01";
            else if (rdDeleteAll.Checked) strData += "02";


            return strData;
        }

        #endregion

        #region OCX Operation Function

        /// <summary>
        /// Reads a scale mode number from a record by encoding it with the version-dependent
        /// encoding and parsing the six bytes at byte offset 28 (bytes 28 to 33). A record shorter
        /// than 34 bytes throws ArgumentOutOfRangeException, and non-numeric content throws
        /// FormatException; neither is caught here.
        /// </summary>
        private int CheckScaleMode(string strData)
        {

            int nScaleMode = 0;

            // The string is converted to bytes with this encoding so that the field is located by
            // byte position, not character position; multibyte characters before position 28
            // therefore shift it.
            Encoding Encode = GetEncodeFromVersion();

            byte[] byteData = Encode.GetBytes(strData);

            nScaleMode = Convert.ToInt32(Encode.GetString(byteData, 28, 6));

            return nScaleMode;
        }

        /// <summary>
        /// Decodes one V02-layout PLU record and appends it as one comma-separated line to
        /// GetData/PLUData.txt. The record is encoded to bytes and read field by field as nOffset
        /// advances by each width, 587 bytes in all. Numeric fields lose their leading zeros
        /// through Convert.ToInt32, and text fields are trimmed. Nothing is caught, so a short,
        /// blank or non-numeric field throws to the caller. The method returns 1 only after the
        /// line is written.
        /// </summary>
        private int WriteGetPLUData_V02(string strData) 
        {
            int nResult = 0;

            // The path is relative, so it resolves against the process's current directory;
            // FileInfo.Create throws DirectoryNotFoundException if the GetData folder does not
            // exist there.
            string strFilePath = string.Format(@"GetData/PLUData.txt");

            FileInfo fileInfo = new FileInfo(strFilePath);
            if (fileInfo.Exists == false)
            {
                // Create returns an open FileStream, which is closed at once so the StreamWriter
                // below can open the same file.
                FileStream fileStream = fileInfo.Create();
                fileStream.Close();
            }

            // The encoding chosen from the version both splits the record and writes the output
            // file, so text fields keep their characters.
            Encoding Encode = GetEncodeFromVersion();

            /********************** stream write ******************************/
            using (StreamWriter sw = new StreamWriter(strFilePath, true, Encode))
            {
                string strMessage = "";
                string strValue = "";
                // nOffset is a byte position into byteData, advanced by each field's width right
                // after that field is read.
                int nOffset = 0;
                // Slicing the encoded bytes rather than the string keeps multibyte text from
                // shifting later fields, as long as the record was produced in the same encoding.
                byte[] byteData = Encode.GetBytes(strData);

                // Convert.ToInt32 accepts surrounding spaces, so "0012" and "  12" both give 12. A
                // field of only spaces throws FormatException, because in this layout blanks are
                // not replaced by 0.
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 4)));                // PLU No.
                nOffset += 4;

                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 6)));                // Plu Barcode
                nOffset += 6;

                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 2)));                 // Dept. No.
                nOffset += 2;

                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 2)));                 // Class No.
                nOffset += 2;

                // The price field has ten digits, so a value above 2147483647 cannot fit in Int32
                // and Convert.ToInt32 throws OverflowException.
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 10)));                // Price
                nOffset += 10;

                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 4)));                // Unit Qty
                nOffset += 4;

                // Thirteen bytes are read for the unit price, but the value still goes through
                // Int32, so only values up to 2147483647 parse.
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 13)));               // Unit Price
                nOffset += 13;

                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 4)));                // Container Tare
                nOffset += 4;

                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 10)));               // Container Price
                nOffset += 10;

                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 6)));                // Package Fixed Weight
                nOffset += 6;

                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 2)));                 // Check Digit Flag
                nOffset += 2;

                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 6)));                // Discount No.
                nOffset += 6;


                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 6)));                // Nutrifact No.
                nOffset += 6;

                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 6)));                // Ingredient No.
                nOffset += 6;


                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 6)));                // Name No.
                nOffset += 6;

                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 6)));                // Add Text No.
                nOffset += 6;

                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 6)));                // Grade Define No.
                nOffset += 6;
                // Unlabeled two-byte numeric field between the grade define number and the origin
                // number; it must stay here to keep the later offsets right.
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 2)));
                nOffset += 2;
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 6)));                // Origin No.
                nOffset += 6;
                // Unlabeled six-byte numeric field after the origin number; when it is done the
                // offset is 113.
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 6)));
                nOffset += 6;

                //Sequence1~3
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 4)));
                // The three sequence fields are four bytes each and occupy bytes 113 to 124.
                nOffset += 4;
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 4)));
                nOffset += 4;
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 4)));
                nOffset += 4;

                //Shelf Life
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 4)));
                // The three shelf life fields follow in the same way, at bytes 125 to 136.
                nOffset += 4;
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 4)));
                nOffset += 4;
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 4)));
                nOffset += 4;

                //Expiry Date
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 10)));              
                // Expiry and packaged dates are read as ten-byte numbers, so only their value
                // survives and leading zeros are dropped; the packaged date ends at byte 156.
                nOffset += 10;

                //Packaged Date
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 10)));
                nOffset += 10;

                //PLU Type
                strMessage += string.Format("{0},", Convert.ToInt32(Encode.GetString(byteData, nOffset, 2)));
                nOffset += 2;

                //Name1
                strValue = Encode.GetString(byteData, nOffset, 8).Trim();
                // The names are kept as text: the 8-byte first name and three 40-byte names occupy
                // bytes 159 to 286 and are trimmed, so padding spaces do not reach the file.
                nOffset += 8;
                strMessage += string.Format("{0},", strValue);

                //Name2
                strValue = Encode.GetString(byteData, nOffset, 40).Trim();
                nOffset += 40;
                strMessage += string.Format("{0},", strValue);

                //Name3
                strValue = Encode.GetString(byteData, nOffset, 40).Trim();
                nOffset += 40;
                strMessage += string.Format("{0},", strValue);

                //Name4
                strValue = Encode.GetString(byteData, nOffset, 40).Trim();
                nOffset += 40;
                strMessage += string.Format("{0},", strValue);

                //AddText
                strValue = Encode.GetString(byteData, nOffset, 300).Trim();
                // The 300-byte AddText field runs to byte 586. As the last field it is written
                // without a trailing comma, unlike the last field of the V06 line.
                nOffset += 300;
                strMessage += string.Format("{0}", strValue);

                // Leaving the using block disposes the writer, which flushes and closes the file
                // before the result is set.
                sw.WriteLine(strMessage);
            }
            /********************** stream write ******************************/

            nResult = 1;

            return nResult;
        }

        /// <summary>
        /// Decodes one V06-layout PLU record and appends it to the same PLUData.txt as the V02
        /// decoder, so both layouts can end up mixed in one file. Numeric fields are trimmed and a
        /// blank one counts as "0". Reading and writing sit inside a try block, so a failure
        /// returns 0 instead of throwing. The layout takes 4905 bytes: the first 157 match V02,
        /// followed by more settings, eight 55-byte text fields, a 4096-byte AddText, component
        /// pairs and a 50-byte AllergicIn text.
        /// </summary>
        private int WriteGetPLUData_V06(string strData)
        {
            int nResult = 0;

            // Same relative path as in WriteGetPLUData_V02. The file is created outside the try
            // block, so a missing GetData folder throws to the caller rather than returning 0.
            string strFilePath = string.Format(@"GetData/PLUData.txt");

            FileInfo fileInfo = new FileInfo(strFilePath);
            if (fileInfo.Exists == false)
            {
                FileStream fileStream = fileInfo.Create();
                fileStream.Close();
            }

            Encoding Encode = GetEncodeFromVersion();
            // The try begins before the writer is opened, so a failure to open the file and every
            // parse error both become the return value 0.
            try
            {
                /********************** stream write ******************************/
                using (StreamWriter sw = new StreamWriter(strFilePath, true, Encode))
                {
                    string strMessage = "";
                    string strValue = "";

                    int nOffset = 0;
                    // Offsets are again byte positions, so the record must have been produced in
                    // the encoding returned by GetEncodeFromVersion.
                    byte[] byteData = Encode.GetBytes(strData);

                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    // Example: a PLU number field of four spaces trims to "", becomes "0" and is
                    // written as 0, while "0105" is written as 105.
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                // PLU No.
                    nOffset += 4;

                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                // Plu Barcode
                    nOffset += 6;

                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                 // Dept. No.
                    nOffset += 2;

                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                 // Class No.
                    nOffset += 2;

                    strValue = Encode.GetString(byteData, nOffset, 10).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                // Price
                    nOffset += 10;

                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                // Unit Qty
                    nOffset += 4;

                    strValue = Encode.GetString(byteData, nOffset, 13).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    // The 13-byte unit price is still parsed as Int32. A value above 2147483647
                    // throws OverflowException, and the catch turns it into a return of 0.
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));               // Unit Price
                    nOffset += 13;

                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));               // Container Tare
                    nOffset += 4;

                    strValue = Encode.GetString(byteData, nOffset, 10).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));               // Container Price
                    nOffset += 10;

                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                // Package Fixed Weight
                    nOffset += 6;

                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                 // Check Digit Flag
                    nOffset += 2;


                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                // Discount No.
                    nOffset += 6;


                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                // Nutrifact No.
                    nOffset += 6;

                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                // Ingredient No.
                    nOffset += 6;


                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                // Name No.
                    nOffset += 6;

                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                // Add Text No.
                    nOffset += 6;


                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                // Grade Define No.
                    nOffset += 6;
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    // Unlabeled two-byte numeric field between the grade define number and the
                    // origin number, as in the V02 layout.
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;
                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));                // Origin No.
                    nOffset += 6;
                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    // Unlabeled six-byte numeric field; after it the offset is 113, as in V02.
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 6;

                    //Sequence1~3
                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    // Three four-byte sequence fields and then three four-byte shelf life fields
                    // follow, with blank values read as 0.
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 4;
                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 4;
                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 4;

                    //Shelf Life
                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 4;
                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 4;
                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 4;

                    //Expiry Date
                    strValue = Encode.GetString(byteData, nOffset, 10).Trim();
                    // Expiry and packaged dates are ten-byte numbers; the packaged date ends at
                    // byte 156, and the fields that only V06 has begin at 157.
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 10;

                    //Packaged Date
                    strValue = Encode.GetString(byteData, nOffset, 10).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 10;

                    //tare percent
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    // Five two-byte numeric settings fill bytes 157 to 166: tare percent, two
                    // fields both labelled org percent, quantity frequency and price frequency.
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //org percent
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //org percent
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //qty freq
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //price freq
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //save date
                    strValue = Encode.GetString(byteData, nOffset, 8).Trim();                    
                    strMessage += string.Format("{0},", strValue);
                    nOffset += 8;

                    
                    //PLU Type
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //Extra Product
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //Sticker Format No
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //Background ID
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //Preprint Field Length
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //WaterMarking
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //Custom Field Length
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //Custom Field1
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //CustomField1~5
                    strValue = Encode.GetString(byteData, nOffset, 55).Trim();
                    strMessage += string.Format("{0},", strValue);
                    nOffset += 55;

                    strValue = Encode.GetString(byteData, nOffset, 55).Trim();
                    strMessage += string.Format("{0},", strValue);
                    nOffset += 55;

                    strValue = Encode.GetString(byteData, nOffset, 55).Trim();
                    strMessage += string.Format("{0},", strValue);
                    nOffset += 55;

                    strValue = Encode.GetString(byteData, nOffset, 55).Trim();
                    strMessage += string.Format("{0},", strValue);
                    nOffset += 55;

                    strValue = Encode.GetString(byteData, nOffset, 55).Trim();
                    strMessage += string.Format("{0},", strValue);
                    nOffset += 55;

                    strValue = Encode.GetString(byteData, nOffset, 55).Trim();
                    strMessage += string.Format("{0},", strValue);
                    nOffset += 55;

                    strValue = Encode.GetString(byteData, nOffset, 55).Trim();
                    strMessage += string.Format("{0},", strValue);
                    nOffset += 55;

                    strValue = Encode.GetString(byteData, nOffset, 55).Trim();
                    strMessage += string.Format("{0},", strValue);
                    nOffset += 55;

                    //days for consumed
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    // A two-byte numeric field at bytes 631 and 632.
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //AddText
                    strValue = Encode.GetString(byteData, nOffset, 4096).Trim();
                    nOffset += 4096;
                    strMessage += string.Format("{0},", strValue);

                    // Unlabeled 50-byte text field, kept as trimmed text.
                    strValue = Encode.GetString(byteData, nOffset, 50).Trim();
                    nOffset += 50;
                    strMessage += string.Format("{0},", strValue);

                    //Cooking Date
                    strValue = Encode.GetString(byteData, nOffset, 10).Trim();
                    nOffset += 10;
                    strMessage += string.Format("{0},", strValue);


                    //MinStdWeight
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    // From here on the fields are numeric again: widths 2, 5 and 5, then component
                    // number and value pairs, the first pair 6 and 6 bytes and the others 4 and 6.
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //NutriPrintOpt
                    strValue = Encode.GetString(byteData, nOffset, 5).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 5;

                    //IngPrintOpt
                    strValue = Encode.GetString(byteData, nOffset, 5).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 5;

                    //CompNo1
                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 6;

                    //CompVal1
                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 6;

                    //CompNo2
                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 4;

                    //CompVal2
                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 6;

                    //CompNo3
                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 4;

                    //CompVal3
                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 6;

                    // Unlabeled two-byte numeric field between the third and fourth component
                    // pairs; removing it would misread every later field.
                    strValue = Encode.GetString(byteData, nOffset, 2).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 2;

                    //CompNo4
                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 4;

                    //CompVal4
                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 6;

                    //CompNo5
                    strValue = Encode.GetString(byteData, nOffset, 4).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 4;

                    //CompVal5
                    strValue = Encode.GetString(byteData, nOffset, 6).Trim();
                    if (string.IsNullOrEmpty(strValue)) strValue = "0";
                    strMessage += string.Format("{0},", Convert.ToInt32(strValue));
                    nOffset += 6;

                    //AllergicIn
                    strValue = Encode.GetString(byteData, nOffset, 50).Trim();
                    // The 50-byte AllergicIn text ends the record at byte 4904; unlike V02, the
                    // line ends with a trailing comma.
                    strMessage += string.Format("{0},", strValue);
                    nOffset += 50;

                    // WriteLine runs only after every field has been parsed, so a failure anywhere
                    // never leaves a partial line in the file.
                    sw.WriteLine(strMessage);
                }
            }
            catch (System.Exception)
            {
                // No line was written, so the method returns 0.
                return nResult;
            }

            /********************** stream write ******************************/

            nResult = 1;
            // Reached only after the line is written; 1 signals success.
            return nResult;
        }

        /// <summary>
        /// Unpacks a key layout into CKeyData entries appended to m_arrKeypad, reading
        /// six-character PLU numbers by character position with Substring, not by byte. For the
        /// fixed keypad types, key k has its normal PLU at k*6 and its shift PLU at (k+72)*6. The
        /// self-service types read a header that sets the key count and also write the keys to a
        /// text file. The list is never cleared here, and an unmatched data type changes nothing.
        /// The method returns 1 whenever it finishes, and parse errors throw.
        /// </summary>
        private int WriteGetKeyPluData(int nDataType, string strData)
        {
            int nResult = 0;
            int k, no = 0, page_no = 0, keypad_type = 0, no_per_page = 0;
            string strPLU = "";
            string strFilePath;

            Encoding Encode = GetEncodeFromVersion();

            switch (nDataType)
            {

                case CCommon.DF_DATA_KEY_STANDARD_PLU:
                    // With 48 keys the last shift PLU ends at character (47+72)*6+6 = 720, so
                    // strData needs at least 720 characters or Substring throws
                    // ArgumentOutOfRangeException.
                    for (k = 0; k < 48; k++)
                    {
                        CKeyData keyData = new CKeyData();
                        // Example: for k = 3 the normal PLU is characters 18 to 23 and the shift
                        // PLU characters 450 to 455; "000123" converts to 123.
                        keyData.nPluNoNormal = Convert.ToInt32(strData.Substring((k * 6), 6));
                        keyData.nPluNoShift = Convert.ToInt32(strData.Substring(((k + 72) * 6), 6));

                        m_arrKeypad.Add(keyData);
                    }
                    break;


                case CCommon.DF_DATA_KEY_POLE_PLU:
                    // 72 keys use the whole normal block and the whole shift block, so strData
                    // needs at least 864 characters.
                    for (k = 0; k < 72; k++)
                    {
                        CKeyData keyData = new CKeyData();
                        keyData.nPluNoNormal = Convert.ToInt32(strData.Substring((k * 6), 6));
                        keyData.nPluNoShift = Convert.ToInt32(strData.Substring(((k + 72) * 6), 6));

                        m_arrKeypad.Add(keyData);
                    }
                    break;

                case CCommon.DF_DATA_KEY_HANGING_PLU:
                    for (k = 0; k < 72; k++)
                    {
                        CKeyData keyData = new CKeyData();
                        keyData.nPluNoNormal = Convert.ToInt32(strData.Substring((k * 6), 6));
                        keyData.nPluNoShift = Convert.ToInt32(strData.Substring(((k + 72) * 6), 6));

                        m_arrKeypad.Add(keyData);
                    }
                    break;

                case CCommon.DF_DATA_KEY_5200_STANDARD_PLU:
                    // 54 keys are read from the same 72-slot blocks; the last shift PLU ends at
                    // character 756.
                    for (k = 0; k < 54; k++)
                    {
                        CKeyData keyData = new CKeyData();
                        keyData.nPluNoNormal = Convert.ToInt32(strData.Substring((k * 6), 6));
                        keyData.nPluNoShift = Convert.ToInt32(strData.Substring(((k + 72) * 6), 6));

                        m_arrKeypad.Add(keyData);
                    }
                    break;

                // Reads 72 keys with normal and shift PLUs as above, then four more entries from
                // slots 144 to 147.
                case CCommon.DF_DATA_KEY_DOUBLE_PLU:
                    for (k = 0; k < 72; k++)
                    {
                        CKeyData keyData = new CKeyData();
                        keyData.nPluNoNormal = Convert.ToInt32(strData.Substring((k * 6), 6));
                        keyData.nPluNoShift = Convert.ToInt32(strData.Substring(((k + 72) * 6), 6));

                        m_arrKeypad.Add(keyData);
                    }

                    // Slots 144 to 147 begin at character 864, right after the shift block, so
                    // strData must reach 888 characters; these four entries get only a normal PLU.
                    for (k = 144; k < 148; k++)
                    {
                        CKeyData keyData = new CKeyData();
                        keyData.nPluNoNormal = Convert.ToInt32(strData.Substring(k * 6, 6));
                        m_arrKeypad.Add(keyData);
                    }
                    break;

                // Self-service layout: a four-character keypad type and a four-character page type
                // come first, then one six-character PLU per key.
                case CCommon.DF_DATA_KEY_SELF_PLU_7200:
                    strFilePath = string.Format(@"GetData/KeyData.txt");

                    FileInfo fileInfo1 = new FileInfo(strFilePath);
                    if (fileInfo1.Exists == false)
                    {
                        FileStream fileStream1 = fileInfo1.Create();
                        fileStream1.Close();
                    }

                    // no is a running character offset; after the two header fields it is 8.
                    keypad_type = Convert.ToInt32(strData.Substring(no, 4));
                    no += 4;
                    page_no = Convert.ToInt32(strData.Substring(no, 4));
                    no += 4;

                    // The key count comes from page_no: 196, 200 or 162 keys. A value matching
                    // none of the three constants leaves no_per_page at 0, so no keys are read and
                    // nothing is written, though the file has already been created.
                    switch (page_no)
                    {
                        case CCommon.DF_SELFKEY_TYPE_7_4: no_per_page = 196;
                            break;

                        case CCommon.DF_SELFKEY_TYPE_8_5: no_per_page = 200;
                            break;

                        case CCommon.DF_SELFKEY_TYPE_9_6: no_per_page = 162;
                            break;
                    }

                    // Example: with 200 keys the PLUs occupy characters 8 to 1207, so strData
                    // needs at least 1208 characters.
                    for (k = 0; k < no_per_page; k++)
                    {
                        CKeyData keyData = new CKeyData();
                        keyData.nPluNoNormal = Convert.ToInt32(strData.Substring(no, 6));
                        no += 6;

                        m_arrKeypad.Add(keyData);
                    }

                    // Appends one line per key, numbered from 1; a PLU of 42 on the first key
                    // gives "Key:1  : 000042".
                    using (StreamWriter sw = new StreamWriter(strFilePath, true, Encode))
                    {
                        // Entries are read from index 0 of m_arrKeypad, so the lines match the
                        // keys just parsed only when the list was empty before this call.
                        for (k = 0; k < no_per_page; k++)
                        {
                            strPLU = string.Format("Key:{0}  : {1:000000}", k + 1, m_arrKeypad[k].nPluNoNormal);
                            sw.WriteLine(strPLU);
                        }

                    }
                    break;

                // Same header and key layout as the self-service PLU case, written to
                // KeyProductData.txt instead.
                case CCommon.DF_DATA_KEY_SELF_PRODUCTNO:
                    strFilePath = string.Format(@"GetData/KeyProductData.txt");

                    FileInfo fileInfo2 = new FileInfo(strFilePath);
                    if (fileInfo2.Exists == false)
                    {
                        FileStream fileStream = fileInfo2.Create();
                        fileStream.Close();
                    }

                    keypad_type = Convert.ToInt32(strData.Substring(no, 4));
                    no += 4;
                    page_no = Convert.ToInt32(strData.Substring(no, 4));
                    no += 4;

                    switch (page_no)
                    {
                        case CCommon.DF_SELFKEY_TYPE_7_4: no_per_page = 196;
                            break;

                        case CCommon.DF_SELFKEY_TYPE_8_5: no_per_page = 200;
                            break;

                        case CCommon.DF_SELFKEY_TYPE_9_6: no_per_page = 162;
                            break;
                    }


                    for (k = 0; k < no_per_page; k++)
                    {
                        CKeyData keyData = new CKeyData();
                        keyData.nPluNoNormal = Convert.ToInt32(strData.Substring(no, 6));
                        no += 6;

                        m_arrKeypad.Add(keyData);
                    }

                    using (StreamWriter sw = new StreamWriter(strFilePath, true, Encode))
                    {
                        // As above, the lines are taken from the start of m_arrKeypad.
                        for (k = 0; k < no_per_page; k++)
                        {
                            strPLU = string.Format("Key:{0}  : {1:000000}", k + 1, m_arrKeypad[k].nPluNoNormal);
                            sw.WriteLine(strPLU);
                        }

                    }
                    break;
            }

            // Returned for every data type, including those the switch does not handle.
            nResult = 1;
            return nResult;
        }
        #endregion
    }
}
