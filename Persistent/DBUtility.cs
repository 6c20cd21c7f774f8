/*
 * Runs SQL against a database through connection, command and data-adapter objects obtained from
 * DALDBEngineClassFactory, and returns a DataSet, a DataTable, a scalar or nothing. Each
 * connection-string overload builds a connection, sets its string and hands it to the matching
 * active-connection overload, which does the real work. Those active-connection overloads share
 * one rule: they open the connection only if it is not already open, and close it afterwards only
 * in that case. Commands created inside a method are disposed there, while commands passed in are
 * left to the caller. SearchDataTable is separate and only scans rows already in memory.
 */
using System;
using System.Data;

/// <summary>
/// 数据库工具类。
/// </summary>
 public class DBUtility
{
    #region                 ********* 数据库处理 **********

    /**
     *  Connection 处理方式
     */

    #region         字符串方式处理

    /// <summary>
    ///  数据库执行并返回数据集
    /// </summary>
    /// <param name="connectionString">连接字符串</param>
    /// <param name="sqlText">SQL指令</param>
    /// <returns>返回数据集</returns>
    public static DataSet ExecuteSQL2DataSet(string connectionString, string sqlText)
    {
        // The factory's connection gets this string and goes to the active-connection overload,
        // which opens it only if it is not open and then closes it again.
        IDbConnection connectionDB = DALDBEngineClassFactory.getIDbConnection();
        connectionDB.ConnectionString = connectionString;

        return ExecuteSQL2DataSet(connectionDB, sqlText);
    }

    /// <summary>
    ///  数据库执行并返回数据集
    /// </summary>
    /// <param name="connectionString">连接字符串</param>
    /// <param name="commandDB">IDbCommand指令(commandDB.connection 指定无效)</param>
    /// <returns>返回数据集</returns>
    public static DataSet ExecuteSQL2DataSet(string connectionString, IDbCommand commandDB)
    {
        // Whatever Connection the caller set on commandDB is replaced by this new connection in
        // the overload called below.
        IDbConnection connectionDB = DALDBEngineClassFactory.getIDbConnection();
        connectionDB.ConnectionString = connectionString;

        return ExecuteSQL2DataSet(connectionDB, commandDB);
    }
    #endregion

    #region          活动连接方式处理

    /// <summary>
    /// 返回数据集(活动连接方式)
    /// </summary>
    /// <param name="connectionDB">活动连接</param>
    /// <param name="sqlText">SQL 指令</param>
    /// <returns>返回数据集</returns>
    public static DataSet ExecuteSQL2DataSet(IDbConnection connectionDB, string sqlText)
    {
        // Fills a fresh DataSet from a command built here, so both the command and the connection
        // handling stay inside this method.
        DataSet retDS = new DataSet();
        IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();

        IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();

        // Stays false when the caller passes an already-open connection, so the finally block
        // leaves that connection open.
        bool isNewConnection = false;//指示是否是新创建的有效连接但未被显式关闭

        try
        {
            commandDB.Connection = connectionDB;
            commandDB.CommandText = sqlText;
            // An open connection is used as it is, which lets the caller run several calls on one
            // connection, for example inside its own transaction.
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();
                isNewConnection = true; //有效的活动连接时(连接已经打开了)，标志显式的连接
            }
            dataAdapter.SelectCommand = commandDB;
            // Fill adds one table per result set, so a batch of two SELECT statements yields
            // Tables[0] and Tables[1].
            dataAdapter.Fill(retDS);
        }
        catch (System.Exception ex)
        {
            throw ex;
        }
        finally
        {
            dataAdapter = null;
            // The command was created in this method, so it is disposed here on success and on
            // failure alike.
            commandDB.Dispose();
            commandDB = null;
            // Both checks must hold. A connection the caller opened is never closed here, and a
            // connection this method opened is closed even when Fill throws.
            if (connectionDB.State == ConnectionState.Open)
            {
                if (isNewConnection)
                {
                    connectionDB.Close();
                }
            }
        }
        return retDS;
    }

    /// <summary>
    /// 返回数据集(活动连接方式)
    /// </summary>
    /// <param name="connectionDB">活动连接</param>
    /// <param name="commandDB">commandDB 指令(仅执行命令)</param>
    /// <returns>返回数据集</returns>
    public static DataSet ExecuteSQL2DataSet(IDbConnection connectionDB, IDbCommand commandDB)
    {
        DataSet retDS = new DataSet();
        IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
        bool isNewConnection = false;//指示是否是新创建的有效连接但未被显式关闭

        try
        {
            // The passed command's Connection is overwritten, and the command is never disposed,
            // so the caller keeps ownership of it and its parameters.
            commandDB.Connection = connectionDB;
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();
                isNewConnection = true; //有效的活动连接时(连接已经打开了)，标志显式的连接
            }
            dataAdapter.SelectCommand = commandDB;
            dataAdapter.Fill(retDS);
        }
        catch (System.Exception ex)
        {
            throw ex;
        }
        finally
        {
            dataAdapter = null;
            // Only the connection is released here, and only if this method opened it. The
            // caller's command is left as it is.
            if (connectionDB.State == ConnectionState.Open)
            {
                if (isNewConnection)
                {
                    connectionDB.Close();
                }
            }
        }
        return retDS;
    }
    #endregion

    #endregion        **********   返回数据表********


    #region          字符串方式处理

    /// <summary>
    /// 返回数据表
    /// </summary>
    /// <param name="connectionString">连接字符串</param>
    /// <param name="sqlText">sqlText 指令</param>
    /// <returns>返回数据表</returns>
    public static DataTable ExecuteSQL2DataTable(string connectionString, string sqlText)
    {
        // Only the first result set is returned. If the SQL produces no result set, the DataSet
        // has no tables and indexing Tables[0] throws.
        return ExecuteSQL2DataSet(connectionString, sqlText).Tables[0];
    }

    /// <summary>
    /// 返回数据表
    /// </summary>
    /// <param name="connectionString">连接字符串</param>
    /// <param name="commandDB">commandDB 指令</param>
    /// <returns>返回数据表</returns>
    public static DataTable ExecuteSQL2DataTable(string connectionString, IDbCommand commandDB)
    {
        // Same first-table rule, with commandDB's own connection replaced by one built from
        // connectionString.
        return ExecuteSQL2DataSet(connectionString, commandDB).Tables[0];
    }
    #endregion

    #region          活动连接方式处理
    /// <summary>
    /// 返回数据库集合(活动连接方式)
    /// </summary>
    /// <param name="connectionDB">活动连接</param>
    /// <param name="sqlText">SQL 指令</param>
    /// <returns>返回数据表</returns>
    public static DataTable ExecuteSQL2DataTable(IDbConnection connectionDB, string sqlText)
    {
        // The caller's connection stays open afterwards if it was open on entry.
        return ExecuteSQL2DataSet(connectionDB, sqlText).Tables[0];
    }

    /// <summary>
    ///  返回数据表(活动连接方式)
    /// </summary>
    /// <param name="connectionDB">活动连接</param>
    /// <param name="commandDB">commandDB 指令</param>
    /// <returns>返回数据表</returns>
    public static DataTable ExecuteSQL2DataTable(IDbConnection connectionDB, IDbCommand commandDB)
    {
        // Any further tables in the DataSet are dropped, and the caller's command is not disposed.
        return ExecuteSQL2DataSet(connectionDB, commandDB).Tables[0];
    }
    #endregion     


    #region        非查询语句

    #region          字符串方式处理

    /// <summary>
    /// 执行非查询语句(字符串连接方式)
    /// </summary>
    /// <param name="connectionString">连接字符串</param>
    /// <param name="sqlText">SQL指令</param>
    public static void ExecuteSQLNonQuery(string connectionString, string sqlText)
    {
        IDbConnection connectionDB = DALDBEngineClassFactory.getIDbConnection();
        connectionDB.ConnectionString = connectionString;
        // The statement runs through the DataSet path, so it executes through the adapter's Fill
        // rather than ExecuteNonQuery. Any rows it returns are read into a DataSet that is then
        // thrown away.
        ExecuteSQL2DataSet(connectionDB, sqlText);
    }
    #endregion


    #region          活动连接方式处理

    /// <summary>
    /// 执行非查询语句(活动连接方式)
    /// </summary>
    /// <param name="connectionDB">活动连接</param>
    /// <param name="sqlText">SQL指令</param>
    public static void ExecuteSQLNonQuery(IDbConnection connectionDB, string sqlText)
    {
        // This command is created here and disposed in the finally block, so it must not escape
        // this method.
        IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
        bool isNewConnection = false;				//指示是否是新创建的有效连接但未被显式关闭
        try
        {
            commandDB.Connection = connectionDB;
            commandDB.CommandText = sqlText;
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();
                isNewConnection = true;			//有效的活动连接时(连接已经打开了)，标志显式的连接
            }
            // The affected-row count returned by ExecuteNonQuery is discarded, so callers cannot
            // tell whether any row changed.
            commandDB.ExecuteNonQuery();
        }
        catch (System.Exception ex)
        {
            throw ex;
        }
        finally
        {
            commandDB.Dispose();
            commandDB = null;
            if (connectionDB.State == ConnectionState.Open)
            {
                if (isNewConnection)
                {
                    connectionDB.Close();
                }
            }
        }
    }

    /// <summary>
    /// 执行非查询语句(活动连接方式)
    /// </summary>
    /// <param name="connectionDB">活动连接</param>
    /// <param name="commandDB">commandDB 指令</param>
    public static void ExecuteSQLNonQuery(IDbConnection connectionDB, IDbCommand commandDB)
    {
        bool isNewConnection = false;				//指示是否是新创建的有效连接但未被显式关闭
        try
        {
            // Here the connection is opened before it is assigned to the command. Both steps still
            // finish before the command executes.
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();
                isNewConnection = true;			//有效的活动连接时(连接已经打开了)，标志显式的连接
            }
            commandDB.Connection = connectionDB;
            // The caller's command is not disposed after it runs, so it can be executed again with
            // new parameter values.
            commandDB.ExecuteNonQuery();
        }
        catch (System.Exception ex)
        {
            throw ex;
        }
        finally
        {
            if (connectionDB.State == ConnectionState.Open)
            {
                if (isNewConnection)
                {
                    connectionDB.Close();
                }
            }
        }
    }
    #endregion     

    #endregion        **********执行非查询语句 **********


    #region        ********* 返回标量   *********

    /**
     *  Connection 处理方式
     */

    #region          字符串方式处理

    /// <summary>
    /// (字符串方式处理)返回第一行第一列的值(统计记录时可调用: 如 server 的记录数 : select count(*) from  table)
    /// </summary>
    /// <param name="connectionString">连接字符串</param>
    /// <param name="sqlText">SQL指令</param>
    /// <returns>返回第一行第一列的值</returns>
    public static object ExecuteScalarToObject(string connectionString, string sqlText)
    {
        // The scalar overload below opens and closes this connection, so nothing stays open after
        // the value is returned.
        IDbConnection connectionDB = DALDBEngineClassFactory.getIDbConnection();
        connectionDB.ConnectionString = connectionString;
        return ExecuteScalarToObject(connectionDB, sqlText);
    }

    /// <summary>
    /// (参数化查询处理方式)
    /// (字符串连接方式)返回第一行第一列的值
    /// (统计记录时可调用: 如 server 的记录数 : select @totalcount = count(*) from  table)
    /// </summary>
    /// <param name="connectionString">连接字符串</param>
    /// <param name="commandDB">IDbCommand指令</param>
    /// <returns>返回第一行第一列的值</returns>
    public static object ExecuteScalarToObject(string connectionString, IDbCommand commandDB)
    {
        IDbConnection connectionDB = DALDBEngineClassFactory.getIDbConnection();
        connectionDB.ConnectionString = connectionString;
        // Any output parameters on commandDB are the caller's to read after this returns.
        return ExecuteScalarToObject(connectionDB, commandDB);
    }
    #endregion

    #region          活动连接方式处理


    /// <summary>
    /// (活动连接方式)返回第一行第一列的值
    /// (统计记录时可调用: 如 server 的记录数 : select @totalcount = count(*) from  table)
    /// </summary>
    /// <param name="connectionDB">活动连接</param>
    /// <param name="sqlText">SQL指令</param>
    /// <returns>返回第一行第一列的值</returns>
    public static object ExecuteScalarToObject(IDbConnection connectionDB, string sqlText)
    {
        object retValue = null;
        IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
        bool isNewConnection = false;			    //指示是否是新创建的有效连接但未被显式关闭

        try
        {
            commandDB.Connection = connectionDB;
            commandDB.CommandText = sqlText;
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();
                isNewConnection = true;			//有效的活动连接时(连接已经打开了)，标志显式的连接
            }
            // ExecuteScalar returns null when there is no row and DBNull.Value when the first cell
            // is NULL. For "select count(*) from t" on 3 rows it returns 3, and callers that
            // convert the value should handle both empty cases.
            retValue = commandDB.ExecuteScalar();
        }
        catch (System.Exception ex)
        {
            throw ex;
        }
        finally
        {
            // The internal command is disposed after the value has been read, so the returned
            // object does not depend on it.
            commandDB.Dispose();
            commandDB = null;
            if (connectionDB.State == ConnectionState.Open)
            {
                if (isNewConnection)
                {
                    connectionDB.Close();
                }
            }
        }

        return retValue;
    }

    /// <summary>
    /// (参数化查询方式)
    /// (活动连接方式)返回第一行第一列的值
    /// (统计记录时可调用: 如 server 的记录数 : select @totalcount = count(*) from  table)
    /// </summary>
    /// <param name="connectionDB">活动连接</param>
    /// <param name="commandDB">IDbCommand指令</param>
    /// <returns>返回第一行第一列的值</returns>
    public static object ExecuteScalarToObject(IDbConnection connectionDB, IDbCommand commandDB)
    {
        object retValue = null;
        bool isNewConnection = false;//指示是否是新创建的有效连接但未被显式关闭

        try
        {
            commandDB.Connection = connectionDB;
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();
                isNewConnection = true; //有效的活动连接时(连接已经打开了)，标志显式的连接
            }
            // With a "select @totalcount = count(*)" command the result set is empty, so retValue
            // is null. The count must then be read from the command's output parameter.
            retValue = commandDB.ExecuteScalar();
        }
        catch (System.Exception ex)
        {
            throw ex;
        }
        finally
        {
            // Only the connection is closed, and only if this method opened it. The command and
            // its parameters stay with the caller.
            if (connectionDB.State == ConnectionState.Open)
            {
                if (isNewConnection)
                {
                    connectionDB.Close();
                }
            }
        }
        return retValue;
    }
    #endregion
    #endregion          ********显示标量******************

    #region          ******手工搜索数据表中某一间值对应的另一列的值*****

    /// <summary>
    /// 手工搜索数据表中某一间值对应的另一列的值
    /// </summary>
    /// <param name="sourceTable">数据源</param>
    /// <param name="sourceColumn">搜索的列</param>
    /// <param name="searchValue">搜索条件</param>
    /// <param name="resultColumn">返回值的列</param>
    /// <returns>返回数据</returns>
    public static string SearchDataTable(DataTable sourceTable, string sourceColumn, string searchValue, string resultColumn)
    {
        // Empty string is the result when no row matches. A matching row whose result cell is
        // empty or NULL gives the same value.
        string retValue = string.Empty;
        try
        {
            // This is a linear scan that stops at the first match. For rows {Code "A", Name
            // "Alpha"} and {Code "B", Name "Beta"}, searching Code for "B" returns "Beta" and
            // never checks later rows.
            foreach (DataRow dataRow in sourceTable.Rows)
            {
                // Convert.ToString turns DBNull into an empty string, so searching for "" matches
                // NULL cells. The == comparison is ordinal and case-sensitive, and a column name
                // missing from the table makes the row indexer throw.
                if (Convert.ToString(dataRow[sourceColumn]) == searchValue)
                {
                    retValue = Convert.ToString(dataRow[resultColumn]);
                    break;
                }
            }

        }
        catch (System.Exception ex)
        {
            throw ex;
        }
        // Cell values of any type come back as their Convert.ToString text, so the number 12 is
        // returned as "12".
        return retValue;
    }
    #endregion  
}
