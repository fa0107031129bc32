/*
 * Keeps a local SQLite database of named point records in step with map edits, and turns
 * coordinates into the distance, bearing and time figures the form shows. Each database method
 * builds its own connection from AppDataFolder plus looked-up text, opens it and disposes it
 * before returning, so no connection is shared between calls. SaveEntry writes a value and then
 * runs RebuildCumulativeTimes, RecalculateSplits, SumDecimalValues and UpdateLastIndex in that
 * order, while AddSequenceRow and DeleteEntries end by reloading the list. UpdateResult computes
 * the figures and hands them to ShowResultLabels, and the Options methods map public getters and
 * setters onto form fields, redrawing layers after each change.
 */
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Instrumentation.Model;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class MapForm : Form
{
    #region DB Opreation
    /// <summary>
    ///     点放入数据库
    /// </summary>
    /// <param name="strName"></param>
    /// <param name="strClass"></param>
    /// <param name="strX"></param>
    /// <param name="strY"></param>
    private void InsertRecord(string strName, string strClass, string strX, string strY)
    {
        // Stays empty unless the lookup below yields a value, and empty means "no earlier number",
        // so numbering starts at 1.
        var strNumber = string.Empty;
        //数据库连接起来
        using (var sqlitecondb00 = new SQLiteConnection(StringLookup.Get(-1427169969) + AppDataFolder + StringLookup.Get(-1427169926) + StringLookup.Get(-1427169947)))
        {
            //打开
            sqlitecondb00.Open();
            // The query takes the point name as a bound parameter, so the name is never spliced
            // into the SQL text.
            using (var sqlcmd77 = new SQLiteCommand(StringLookup.Get(-1427170025) + StringLookup.Get(-1427169768), sqlitecondb00))
            {
                sqlcmd77.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                using (var sqlrd00 = sqlcmd77.ExecuteReader())
                {
                    // The result of Read is not checked, so the column read on the next line
                    // relies on the query returning a row.
                    sqlrd00.Read();
                    strNumber = sqlrd00[StringLookup.Get(-1427169598)].ToString();
                }
            }

            // The new record's number is one more than the value read, or 1 when nothing was read;
            // for example, a read value of "4" gives 5.
            var intNumber = 1;
            if (strNumber != string.Empty)
            {
                intNumber = int.Parse(strNumber) + 1;
            }
            // Commas become dots so coordinates typed with a comma decimal separator are stored in
            // dot form, the same as DataCulture output.
            strX = strX.Replace(',', '.');
            strY = strY.Replace(',', '.');

            // The number is formatted with DataCulture so stored numbers do not depend on the
            // user's regional settings.
            strNumber = intNumber.ToString(DataCulture);
            //写入数据库
            using (var sqlitecmd00 = new SQLiteCommand(sqlitecondb00))
            {
                // Uses the same insert text as UpdateAdjustedValue, with the same five parameters:
                // name, number, class, X and Y.
                sqlitecmd00.CommandText = StringLookup.Get(-1427169551);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169788), strNumber);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169740), strClass);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169756), strX);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169324), strY);
                sqlitecmd00.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Writes a point record whose number sits half a step below the given one, using the same
    /// insert as InsertRecord.
    /// </summary>
    private void UpdateAdjustedValue(string strName, string strNumber, string strClass, string strX, string strY)
    {
        //数据库连接起来
        using (var sqlitecondb00 = new SQLiteConnection(StringLookup.Get(-1427169969) + AppDataFolder + StringLookup.Get(-1427169926) + StringLookup.Get(-1427169947)))
        {
            //打开
            sqlitecondb00.Open();
            var strAdjusted = string.Empty;
            // strNumber is parsed with the current culture but written back with DataCulture; for
            // example, "3" becomes 2.5, a value between 2 and 3.
            var dblNumber = double.Parse(strNumber);
            dblNumber -= 0.5;
            strAdjusted = dblNumber.ToString(DataCulture);
            // Applies the same comma-to-dot step as InsertRecord so both writers store coordinates
            // alike.
            strX = strX.Replace(',', '.');
            strY = strY.Replace(',', '.');
            //写入数据库
            using (var sqlitecmd00 = new SQLiteCommand(sqlitecondb00))
            {
                sqlitecmd00.CommandText = StringLookup.Get(-1427169551);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169788), strAdjusted);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169740), strClass);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169756), strX);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169324), strY);
                sqlitecmd00.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Adds one row numbered one past the value the lookup query returns, with both remaining
    /// fields empty, then refreshes the list.
    /// </summary>
    private void AddSequenceRow()
    {
        var strNumber = string.Empty;
        var intNumber = 1;
        //数据库连接起来
        using (var sqlitecondb00 = new SQLiteConnection(StringLookup.Get(-1427169969) + AppDataFolder + StringLookup.Get(-1427169926) + StringLookup.Get(-1427169947)))
        {
            //打开
            sqlitecondb00.Open();
            using (var sqlcmd77 = new SQLiteCommand(StringLookup.Get(-1427169463), sqlitecondb00))
            using (var sqlrd00 = sqlcmd77.ExecuteReader())
            {
                // As in InsertRecord, the row is read without checking Read's result.
                sqlrd00.Read();
                strNumber = sqlrd00[StringLookup.Get(-1427172883)].ToString();
            }

            // An empty read value leaves intNumber at 1, so the first row is numbered 1; a read
            // value of "7" gives 8.
            if (strNumber != string.Empty)
            {
                intNumber = int.Parse(strNumber) + 1;
            }
            //写入数据库
            using (var sqlitecmd00 = new SQLiteCommand(sqlitecondb00))
            {
                sqlitecmd00.CommandText = StringLookup.Get(-1427169508);
                // The number is formatted with the current culture here, unlike InsertRecord,
                // which uses DataCulture.
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427171130), intNumber.ToString());
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427171080), string.Empty);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427171090), string.Empty);
                sqlitecmd00.ExecuteNonQuery();
            }
        }
        // Runs after the connection is disposed, so the reload sees the committed row.
        ReloadList();
    }

    /// <summary>
    /// Stores a value for a named entry, then recomputes the figures derived from it.
    /// </summary>
    private void SaveEntry(string strName, string strValue)
    {
        //数据库连接起来
        using (var sqlitecondb00 = new SQLiteConnection(StringLookup.Get(-1427169969) + AppDataFolder + StringLookup.Get(-1427169926) + StringLookup.Get(-1427169947)))
        {
            //打开
            sqlitecondb00.Open();
            //写入数据库
            using (var sqlitecmd00 = new SQLiteCommand(sqlitecondb00))
            {
                sqlitecmd00.CommandText = StringLookup.Get(-1427171175);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169788), strValue);
                sqlitecmd00.ExecuteNonQuery();
            }
        }
        // The recalculations run after the using block closes, so each opens its own connection
        // and reads the row just written; RebuildCumulativeTimes runs first so the later passes
        // read the rows as it leaves them.
        RebuildCumulativeTimes(strName);
        RecalculateSplits(strName);
        SumDecimalValues(strName);
        UpdateLastIndex();
    }

    #endregion

    #region DB Delete

    /// <summary>
    /// Runs two statements that both take the name, then compacts the numbering and refreshes the
    /// list.
    /// </summary>
    private void DeleteEntries(string strName)
    {
        //数据库连接起来
        using (var sqlitecondb00 = new SQLiteConnection(StringLookup.Get(-1427169969) + AppDataFolder + StringLookup.Get(-1427169926) + StringLookup.Get(-1427169947)))
        {
            //打开
            sqlitecondb00.Open();
            //写入数据库
            using (var sqlitecmd00 = new SQLiteCommand(sqlitecondb00))
            {
                sqlitecmd00.CommandText = StringLookup.Get(-1427169339);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                sqlitecmd00.ExecuteNonQuery();
                // The same command object is reused, so new text and a second parameter with the
                // same name are added after the first statement has run.
                sqlitecmd00.CommandText = StringLookup.Get(-1427169405);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                sqlitecmd00.ExecuteNonQuery();
            }
        }
        // RenumberRows must run before ReloadList so the display shows the compacted numbering.
        RenumberRows();
        ReloadList();
    }

    #endregion

    #region DB Edit()

    /// <summary>
    /// Walks the rows of a lookup query in order and gives each one a consecutive number starting
    /// at 1, using two update statements per row.
    /// </summary>
    private void RenumberRows()
    {
        var intRow = 0;
        //数据库连接起来
        using (var sqlitecondb00 = new SQLiteConnection(StringLookup.Get(-1427169969) + AppDataFolder + StringLookup.Get(-1427169926) + StringLookup.Get(-1427169947)))
        {
            //打开
            sqlitecondb00.Open();
            using (var sqlcmd77 = new SQLiteCommand(StringLookup.Get(-1427171208), sqlitecondb00))
            using (var sqlrd00 = sqlcmd77.ExecuteReader())
            {
                while (sqlrd00.Read())
                {
                    // The counter is raised before use, so the first row read gets 1, the second
                    // 2, and so on.
                    intRow++;
                    // Each update runs on the same connection while the outer reader is still
                    // open, so writing and reading overlap on one connection.
                    using (var sqlitecmd00 = new SQLiteCommand(sqlitecondb00))
                    {
                        sqlitecmd00.CommandText = StringLookup.Get(-1427171309);
                        // The row's identifying column is passed as text and paired with the row
                        // counter for both updates.
                        sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), sqlrd00[StringLookup.Get(-1427172883)].ToString());
                        sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427170826), intRow.ToString());
                        sqlitecmd00.ExecuteNonQuery();
                        sqlitecmd00.CommandText = StringLookup.Get(-1427170837);
                        sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), sqlrd00[StringLookup.Get(-1427172883)].ToString());
                        sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427170826), intRow.ToString());
                        sqlitecmd00.ExecuteNonQuery();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Renumbers the rows of one named entry in two passes over the same ordered query.
    /// </summary>
    private void RebuildCumulativeTimes(string strName)
    {
        var intCount = 0;
        //数据库连接起来
        using (var sqlitecondb00 = new SQLiteConnection(StringLookup.Get(-1427169969) + AppDataFolder + StringLookup.Get(-1427169926) + StringLookup.Get(-1427169947)))
        {
            //打开
            sqlitecondb00.Open();
            // Doubles each single quote so the name can sit inside the quoted literal of a query
            // built by concatenation; null becomes an empty name.
            var strSafeName = (strName ?? string.Empty).Replace("'", "''");
            var strSql = StringLookup.Get(-1427170908);
            // The name is embedded directly in the SQL text, unlike the update below, which binds
            // it as a parameter.
            strSql = strSql + StringLookup.Get(-1427171052) + strSafeName + StringLookup.Get(-1427171014);
            strSql += StringLookup.Get(-1427171022);
            var strNumber = string.Empty;
            var strValue = string.Empty;

            using (var sqlcmd77 = new SQLiteCommand(strSql, sqlitecondb00))
            using (var sqlrd00 = sqlcmd77.ExecuteReader())
            {
                while (sqlrd00.Read())
                {
                    intCount++;
                    // The current number is read, and commas in it are changed to dots before it
                    // is used to pick the row to update.
                    strNumber = sqlrd00[StringLookup.Get(-1427170597)].ToString();
                    strNumber = strNumber.Replace(',', '.');
                    // The first pass writes intCount times 1000; with three rows it writes 1000,
                    // 2000 and 3000.
                    strValue = (intCount * 1000).ToString(DataCulture);
                    using (var sqlitecmd00 = new SQLiteCommand(sqlitecondb00))
                    {
                        sqlitecmd00.CommandText = StringLookup.Get(-1427170614);
                        sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                        sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169788), strNumber);
                        sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427170736), strValue);
                        sqlitecmd00.ExecuteNonQuery();
                    }
                }
            }

            // The second pass re-runs the same query after the first pass has finished, resetting
            // the counter so values restart at 1.
            intCount = 0;
            using (var sqlcmd78 = new SQLiteCommand(strSql, sqlitecondb00))
            using (var sqlrd01 = sqlcmd78.ExecuteReader())
            {
                while (sqlrd01.Read())
                {
                    intCount++;
                    strNumber = sqlrd01[StringLookup.Get(-1427170597)].ToString();
                    // Writes 1, 2, 3 and so on with the current culture, and unlike the first pass
                    // reads the number without the comma-to-dot step.
                    strValue = intCount.ToString();
                    using (var sqlitecmd01 = new SQLiteCommand(sqlitecondb00))
                    {
                        sqlitecmd01.CommandText = StringLookup.Get(-1427170614);
                        sqlitecmd01.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                        sqlitecmd01.Parameters.AddWithValue(StringLookup.Get(-1427169788), strNumber);
                        sqlitecmd01.Parameters.AddWithValue(StringLookup.Get(-1427170736), strValue);
                        sqlitecmd01.ExecuteNonQuery();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds a running total of one column over a named entry's ordered rows and writes each
    /// partial total back to its row.
    /// </summary>
    private void SumDecimalValues(string strName)
    {
        var intCount = 0;
        decimal decTotal = 0;
        //数据库连接起来
        using (var sqlitecondb00 = new SQLiteConnection(StringLookup.Get(-1427169969) + AppDataFolder + StringLookup.Get(-1427169926) + StringLookup.Get(-1427169947)))
        {
            //打开
            sqlitecondb00.Open();
            var strSafeName = (strName ?? string.Empty).Replace("'", "''");
            //查询数据库
            using (var sqlcmd77 = new SQLiteCommand(StringLookup.Get(-1427170908) + StringLookup.Get(-1427171052) + strSafeName + StringLookup.Get(-1427171014) + StringLookup.Get(-1427171022), sqlitecondb00))
            using (var sqlrd00 = sqlcmd77.ExecuteReader())
            {
                while (sqlrd00.Read())
                {
                    intCount++;
                    // The first row is skipped, so its value never enters the total and it gets no
                    // update; with rows holding 5, 3 and 2, the second row gets 3 and the third
                    // gets 5.
                    if (intCount > 1)
                    {
                        // Each value is parsed with UiCulture, so the stored text must match that
                        // culture's decimal separator.
                        decTotal += Convert.ToDecimal(sqlrd00[StringLookup.Get(-1427167727)].ToString(), UiCulture);
                    }
                    using (var sqlitecmd00 = new SQLiteCommand(sqlitecondb00))
                    {
                        if (intCount > 1)
                        {
                            sqlitecmd00.CommandText = StringLookup.Get(-1427170749);
                            sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                            sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169788), sqlrd00[StringLookup.Get(-1427170597)].ToString());
                            // The running total is written with a looked-up format string, and the
                            // row is matched by the name plus its own number column.
                            sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427170364), decTotal.ToString(StringLookup.Get(-1427170313)));
                            sqlitecmd00.ExecuteNonQuery();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads one column from two separate queries for the same name and writes both values into one
    /// record.
    /// </summary>
    private void LoadPairValues(string strName)
    {
        var strFirst = string.Empty;
        var strSecond = string.Empty;
        //数据库连接起来
        using (var sqlitecondb00 = new SQLiteConnection(StringLookup.Get(-1427169969) + AppDataFolder + StringLookup.Get(-1427169926) + StringLookup.Get(-1427169947)))
        {
            //打开
            sqlitecondb00.Open();
            var strSafeName = (strName ?? string.Empty).Replace("'", "''");
            // Both queries embed the escaped name in their text, and each reads only the first row
            // returned, without checking whether a row exists.
            using (var sqlcmd77 = new SQLiteCommand(StringLookup.Get(-1427170327) + strSafeName + StringLookup.Get(-1427171014), sqlitecondb00))
            using (var sqlrd00 = sqlcmd77.ExecuteReader())
            {
                sqlrd00.Read();
                strFirst = sqlrd00[StringLookup.Get(-1427170470)].ToString();
            }

            using (var sqlcmd78 = new SQLiteCommand(StringLookup.Get(-1427170487) + strSafeName + StringLookup.Get(-1427171014), sqlitecondb00))
            using (var sqlrd01 = sqlcmd78.ExecuteReader())
            {
                sqlrd01.Read();
                strSecond = sqlrd01[StringLookup.Get(-1427170470)].ToString();
            }

            //写入数据库
            using (var sqlitecmd00 = new SQLiteCommand(sqlitecondb00))
            {
                sqlitecmd00.CommandText = StringLookup.Get(-1427170502);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                // The first value goes into the first of the two fields that AddSequenceRow fills
                // with empty strings, and the second value into the other.
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427171080), strFirst);
                sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427171090), strSecond);
                sqlitecmd00.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// For a named entry's ordered points, clears the first point's leg and stores, for each later
    /// point, the distance and bearing from the point before it.
    /// </summary>
    private void RecalculateSplits(string strName)
    {
        var strSuffix = StringLookup.Get(-1427169926);
        var intCount = 0;
        var dblPrevY = 0d;
        var dblPrevX = 0d;
        var dblY = 0d;
        var dblX = 0d;
        decimal decDistance = 0;
        decimal decBearing = 0;
        //数据库连接起来
        using (var sqlitecondb00 = new SQLiteConnection())
        {
            // The connection string is set after construction here, but from the same parts as the
            // other methods.
            sqlitecondb00.ConnectionString = StringLookup.Get(-1427169969) + AppDataFolder + strSuffix + StringLookup.Get(-1427169947);
            //打开
            sqlitecondb00.Open();
            var strSafeName = (strName ?? string.Empty).Replace("'", "''");
            using (var sqlcmd77 = new SQLiteCommand(StringLookup.Get(-1427176300) + StringLookup.Get(-1427171052) + strSafeName + StringLookup.Get(-1427171014) + StringLookup.Get(-1427171022), sqlitecondb00))
            using (var sqlrd00 = sqlcmd77.ExecuteReader())
            {
                while (sqlrd00.Read())
                {
                    intCount++;
                    using (var sqlitecmd00 = new SQLiteCommand(sqlitecondb00))
                    {
                        // Only rows after the first have a previous point, so they get distance
                        // and bearing; the first row runs the single statement in the else branch.
                        if (intCount > 1)
                        {
                            // Coordinates are converted with the current culture, while
                            // InsertRecord stores them with dot separators.
                            dblY = Convert.ToDouble(sqlrd00[StringLookup.Get(-1427176357)].ToString());
                            dblX = Convert.ToDouble(sqlrd00[StringLookup.Get(-1427176374)].ToString());
                            // Distance is converted with ConvertUnits for the active ColorScheme
                            // and rounded to one decimal; bearing from GeoMath.InitialBearing is
                            // rounded to a whole number.
                            decDistance = Convert.ToDecimal(Math.Round(ConvertUnits(dblPrevY, dblPrevX, dblY, dblX, ColorScheme), 1));
                            decBearing = Math.Round(Convert.ToDecimal(GeoMath.InitialBearing(dblPrevY, dblPrevX, dblY, dblX)));
                            sqlitecmd00.CommandText = StringLookup.Get(-1427176326);
                            sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                            sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169788), sqlrd00[StringLookup.Get(-1427170597)].ToString());
                            sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427175995), decDistance.ToString(StringLookup.Get(-1427170313)));
                            sqlitecmd00.ExecuteNonQuery();
                            // The second statement reuses the command, whose name and number
                            // parameters from the first statement are still attached.
                            sqlitecmd00.CommandText = StringLookup.Get(-1427175947);
                            sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                            sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169788), sqlrd00[StringLookup.Get(-1427170597)].ToString());
                            sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427176118), decBearing.ToString());
                            sqlitecmd00.ExecuteNonQuery();
                        }
                        else
                        {
                            sqlitecmd00.CommandText = StringLookup.Get(-1427176065);
                            sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169768), strName);
                            sqlitecmd00.Parameters.AddWithValue(StringLookup.Get(-1427169788), sqlrd00[StringLookup.Get(-1427170597)].ToString());
                            sqlitecmd00.ExecuteNonQuery();
                        }
                        // The previous point is updated after each row, including the first, so
                        // the next row measures from this one.
                        dblPrevY = Convert.ToDouble(sqlrd00[StringLookup.Get(-1427176357)].ToString());
                        dblPrevX = Convert.ToDouble(sqlrd00[StringLookup.Get(-1427176374)].ToString());
                    }
                }
            }
        }
    }

    #endregion
}


public sealed partial class MapForm : Form
{
    #region Display

    /// <summary>
    /// Fills the detail boxes with the value, a distance with a unit suffix, a bearing and a time.
    /// </summary>
    private void ShowResultLabels(string strName, string strValue, decimal decDistance, decimal decBearing, decimal decTime)
    {
        DetailUnitBox.Text = strValue;
        // Only two ColorScheme values set the distance text; any other value leaves DetailTypeBox
        // unchanged.
        if (ColorScheme == StringLookup.Get(-1427165085))
        {
            DetailTypeBox.Text = decDistance.ToString(StringLookup.Get(-1427170313)) + StringLookup.Get(-1427175697);
        }
        else if (ColorScheme == StringLookup.Get(-1427165161))
        {
            DetailTypeBox.Text = decDistance.ToString(StringLookup.Get(-1427170313)) + StringLookup.Get(-1427175711);
        }

        // A bearing of exactly 999 gets a fixed text instead of a formatted number.
        if (decBearing == 999m)
        {
            DetailValueBox.Text = StringLookup.Get(-1427175781);
        }
        else
        {
            DetailValueBox.Text = StringLookup.Get(-1427175799) + decBearing.ToString(StringLookup.Get(-1427175748));
        }

        // A time of zero shows a fixed text and stops there, which is how UpdateResult's "speed
        // too low" case appears.
        if (decTime == 0m)
        {
            DetailNameBox.Text = StringLookup.Get(-1427175754);
            return;
        }

        // Times above 60 are split into hours and minutes; for example, 125.5 gives 2 hours and
        // 5.5 minutes, while exactly 60 falls through to the plain form.
        if (decTime > 60m)
        {
            var decHours = Math.Truncate(decTime / 60m);
            var decMinutes = (decTime / 60m - decHours) * 60m;
            DetailNameBox.Text = decHours.ToString() + StringLookup.Get(-1427175772) + decMinutes.ToString(StringLookup.Get(-1427161473)) + StringLookup.Get(-1427175844);
            return;
        }

        // Times from just above 0 up to and including 60 are shown with their default formatting
        // and one suffix.
        DetailNameBox.Text = decTime.ToString() + StringLookup.Get(-1427175849);
    }

    /// <summary>
    /// Computes distance, bearing and time between two points at a given speed and either advances
    /// to the next point, clears the state, or shows the figures.
    /// </summary>
    private void UpdateResult(string strName, string strPoint, double dblY1, double dblX1, double dblY2, double dblX2, double dblSpeed)
    {
        // The distance is rounded to one decimal before every comparison and display below.
        var decDistance = Convert.ToDecimal(Math.Round(ConvertUnits(dblY1, dblX1, dblY2, dblX2, ColorScheme), 1));
        decimal decTime = 0;
        decimal decBearing = 0;
        var blnHandled = false;
        double dblSpeedKmh;

        // The threshold checks run only for a positive speed; otherwise control goes straight to
        // the plain display.
        if (dblSpeed > 0d)
        {
            if (IsLegendVisible)
            {
                // SecondaryScale is the inner threshold and ElapsedSeconds the outer one: within
                // the inner one the point counts as reached, and within only the outer one the
                // panel is shown while the figures are still displayed.
                if (decDistance <= (decimal)SecondaryScale)
                {
                    // FilterKey must hold an integer; it is raised by one and the next point is
                    // requested with that key.
                    var intNext = int.Parse(FilterKey) + 1;
                    FilterKey = intNext.ToString();
                    if (TryLoadPoint(SelectionKey, FilterKey))
                    {
                        // The reached point becomes the new origin, and the distance and bearing are
                        // recomputed from it to the newly loaded point.
                        MinLongitude = dblY2;
                        MaxLongitude = dblX2;
                        SelectedFieldName = strPoint;
                        // Distance is measured from the new origin to the values in MinLatitude
                        // and MaxLatitude.
                        decDistance = Convert.ToDecimal(Math.Round(ConvertUnits(MinLongitude, MaxLongitude, MinLatitude, MaxLatitude, ColorScheme), 1));
                        if (ColorScheme == StringLookup.Get(-1427165085))
                        {
                            // Time in minutes is distance divided by speed times 60, rounded to
                            // one decimal; for example, 12.0 at speed 6 gives 120.0.
                            decTime = Math.Round(Convert.ToDecimal(Convert.ToDouble(decDistance) / dblSpeed) * 60m, 1);
                        }
                        else if (ColorScheme == StringLookup.Get(-1427165161))
                        {
                            // For the other scheme, speed is multiplied by 1.852 before the
                            // division; for example, speed 10 becomes 18.52.
                            dblSpeedKmh = dblSpeed * 1.852;
                            decTime = Math.Round(Convert.ToDecimal(Convert.ToDouble(decDistance) / dblSpeedKmh) * 60m, 1);
                        }
                        decBearing = Math.Round(Convert.ToDecimal(GeoMath.InitialBearing(MinLongitude, MaxLongitude, MinLatitude, MaxLatitude)));
                        ShowResultLabels(SelectedFieldName, SelectedLayerName, decDistance, decBearing, decTime);
                        if (IsDirty)
                        {
                            ShowMessage(decBearing);
                        }
                    }
                    else
                    {
                        // When no next point loads, all state is cleared and the dirty flag,
                        // caution label and underline are reset together.
                        ClearAll();
                        if (IsDirty)
                        {
                            IsDirty = false;
                            CautionLabel.Visible = IsDirty;
                            LatitudeLabel.Font.Underline = FontStyleMode.False;
                        }
                    }
                    ConfigPanel.Visible = false;
                    // Marks the case as handled so the plain display at the end is skipped.
                    blnHandled = true;
                }
                else if (decDistance <= (decimal)ElapsedSeconds)
                {
                    // The outer-threshold case sets the panel text but leaves blnHandled false, so
                    // the figures are still shown below.
                    ServerBox.Text = StringLookup.Get(-1427175862) + strPoint;
                    ConfigPanel.Visible = true;
                }
            }
            else if (IsReady)
            {
                // When the legend is hidden but IsReady is set, reaching the inner threshold
                // clears the state instead of advancing.
                if (decDistance <= (decimal)SecondaryScale)
                {
                    ConfigPanel.Visible = false;
                    ClearAll();
                    if (IsDirty)
                    {
                        IsDirty = false;
                        CautionLabel.Visible = IsDirty;
                        LatitudeLabel.Font.Underline = FontStyleMode.False;
                    }
                    blnHandled = true;
                }
                else if (decDistance <= (decimal)ElapsedSeconds)
                {
                    ServerBox.Text = StringLookup.Get(-1427175862) + strPoint;
                    ConfigPanel.Visible = true;
                }
            }
        }

        if (!blnHandled)
        {
            // Time is computed only for speeds above 1, while the threshold logic above runs for
            // any positive speed, so a speed between 0 and 1 shows zero time.
            if (dblSpeed > 1d)
            {
                if (ColorScheme == StringLookup.Get(-1427165085))
                {
                    decTime = Math.Round(Convert.ToDecimal(Convert.ToDouble(decDistance) / dblSpeed) * 60m, 1);
                }
                else if (ColorScheme == StringLookup.Get(-1427165161))
                {
                    dblSpeedKmh = dblSpeed * 1.852;
                    decTime = Math.Round(Convert.ToDecimal(Convert.ToDouble(decDistance) / dblSpeedKmh) * 60m, 1);
                }
            }
            else
            {
                decTime = 0.00m;
            }
            // Bearing is taken from the original pair of points, and the display uses the caller's
            // name and point, not the selected fields.
            decBearing = Math.Round(Convert.ToDecimal(GeoMath.InitialBearing(dblY1, dblX1, dblY2, dblX2)));
            ShowResultLabels(strName, strPoint, decDistance, decBearing, decTime);
            if (IsDirty)
            {
                ShowMessage(decBearing);
            }
        }
    }

    private void ShowMessage(decimal decValue)
    {
        // Sends a looked-up prefix followed by the value in its default decimal formatting.
        MessageService.SendMulticast(StringLookup.Get(-1427175819) + decValue.ToString());
    }

    /// <summary>
    /// Selects a list of choices from either key and, on repeated calls with the same list, steps
    /// ImportPath through it in a loop.
    /// </summary>
    private void UpdateSelectionState(string strKey, string strAltKey)
    {
        string[] cycle = null;
        // Either key can pick a list, tests run in order, and the first match wins; no match
        // leaves cycle null and the paths unchanged.
        if (strKey == StringLookup.Get(-1427172825) || strAltKey == StringLookup.Get(-1427166862))
        {
            cycle = new[] { StringLookup.Get(-1427163921), StringLookup.Get(-1427175832) };
        }
        else if (strKey == StringLookup.Get(-1427172408) || strAltKey == StringLookup.Get(-1427166879))
        {
            cycle = new[] { StringLookup.Get(-1427165040), StringLookup.Get(-1427175840), StringLookup.Get(-1427175912), StringLookup.Get(-1427175920) };
        }
        else if (strKey == StringLookup.Get(-1427172367) || strAltKey == StringLookup.Get(-1427166960))
        {
            cycle = new[] { StringLookup.Get(-1427164955), StringLookup.Get(-1427175928), StringLookup.Get(-1427175936), StringLookup.Get(-1427175880) };
        }
        else if (strKey == StringLookup.Get(-1427172454) || strAltKey == StringLookup.Get(-1427166969))
        {
            cycle = new[] { StringLookup.Get(-1427164934), StringLookup.Get(-1427175888), StringLookup.Get(-1427175896), StringLookup.Get(-1427175904) };
        }
        else if (strKey == StringLookup.Get(-1427172477) || strAltKey == StringLookup.Get(-1427166922))
        {
            cycle = new[] { StringLookup.Get(-1427164977), StringLookup.Get(-1427175464), StringLookup.Get(-1427175472), StringLookup.Get(-1427175480) };
        }
        else if (strKey == StringLookup.Get(-1427173039) || strAltKey == StringLookup.Get(-1427167222))
        {
            cycle = new[] { StringLookup.Get(-1427164964), StringLookup.Get(-1427175488), StringLookup.Get(-1427175432), StringLookup.Get(-1427175440) };
        }
        else if (strKey == StringLookup.Get(-1427172999) || strAltKey == StringLookup.Get(-1427167176))
        {
            cycle = new[] { StringLookup.Get(-1427163343), StringLookup.Get(-1427175448), StringLookup.Get(-1427175456), StringLookup.Get(-1427175528), StringLookup.Get(-1427175536) };
        }
        else if (strKey == StringLookup.Get(-1427173023) || strAltKey == StringLookup.Get(-1427167186))
        {
            cycle = new[] { StringLookup.Get(-1427165002), StringLookup.Get(-1427175544), StringLookup.Get(-1427175552), StringLookup.Get(-1427175496) };
        }
        else if (strKey == StringLookup.Get(-1427173111) || strAltKey == StringLookup.Get(-1427166756))
        {
            cycle = new[] { StringLookup.Get(-1427165023), StringLookup.Get(-1427175504), StringLookup.Get(-1427166419), StringLookup.Get(-1427166427), StringLookup.Get(-1427175512) };
        }
        else if (strKey == StringLookup.Get(-1427173071) || strAltKey == StringLookup.Get(-1427166766))
        {
            cycle = new[] { StringLookup.Get(-1427163929), StringLookup.Get(-1427175520), StringLookup.Get(-1427175592) };
        }

        if (cycle != null)
        {
            // A new list, or an empty ImportPath, resets both paths to the list's first entry;
            // ExportPath records which list is active.
            if (ImportPath == string.Empty || ExportPath != cycle[0])
            {
                ImportPath = cycle[0];
                ExportPath = cycle[0];
            }
            else
            {
                // Otherwise ImportPath moves to the next entry and wraps at the end; in a
                // four-entry list, index 3 goes to 0.
                var index = Array.IndexOf(cycle, ImportPath);
                // If ImportPath is not in the list, IndexOf returns -1 and it stays as it is.
                if (index >= 0)
                {
                    ImportPath = cycle[(index + 1) % cycle.Length];
                }
            }
        }

        // TooltipText decides which box shows the result; other values update neither box.
        if (TooltipText == StringLookup.Get(-1427171502))
        {
            ConfigSectionBox.Text = ImportPath;
            return;
        }

        if (TooltipText == StringLookup.Get(-1427173270) || TooltipText == StringLookup.Get(-1427172958))
        {
            ConfigFileBox.Text = ImportPath;
        }
    }

    #endregion

    #region Options

    /// <summary>
    /// Always reports false, whatever the form's state.
    /// </summary>
    public bool CanSave()
    {
        return false;
    }

    public int GetSelectedIndex()
    {
        // The selected index is read from DecimalPlaces, while setting it goes through
        // SetZoomLevel.
        return DecimalPlaces;
    }

    public void SetSelectedIndex(int index)
    {
        SetZoomLevel(index);
    }

    public bool GetAutoAdvance()
    {
        return ShowGrid;
    }

    public void SetAutoAdvance(bool value)
    {
        // Each setter stores the flag first and then calls RebuildLayers(true), so the redraw sees
        // the new value.
        ShowGrid = value;
        RebuildLayers(true);
    }

    /// <summary>
    /// Returns the ShowFooter field, the same field SetShowSplits writes.
    /// </summary>
    public bool GetShowSplits()
    {
        return ShowFooter;
    }

    public void SetShowSplits(bool value)
    {
        // Same store-then-redraw order as SetAutoAdvance, here for ShowFooter.
        ShowFooter = value;
        RebuildLayers(true);
    }

    public bool GetUseMetric()
    {
        // Returns the ShowCoordinates field, the same field SetUseMetric writes.
        return ShowCoordinates;
    }

    public void SetUseMetric(bool value)
    {
        // Same store-then-redraw order, here for ShowCoordinates.
        ShowCoordinates = value;
        RebuildLayers(true);
    }

    public bool GetTracking()
    {
        // Returns the ShowNorthArrow field, the same field SetTracking writes.
        return ShowNorthArrow;
    }

    public void SetTracking(bool value)
    {
        // Same store-then-redraw order, here for ShowNorthArrow.
        ShowNorthArrow = value;
        RebuildLayers(true);
    }

    #endregion
}
