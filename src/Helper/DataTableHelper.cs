/*
 * Moves data between ADO.NET tables and other shapes. One method maps each row onto a new instance
 * of a type by matching column names to writable property names, converting a few column types
 * with StringHelper and SystemHelper. Another cuts a table into consecutive chunks of a given row
 * count. Neither method changes the source table's rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace BriraZo.Helper
{
    /// <summary>
    /// 数据集帮助类
    /// </summary>
    public class DataTableHelper
    {
        /// <summary>
        /// 将数据集转换为实体集合
        /// </summary>
        /// <typeparam name="T">目标泛型</typeparam>
        /// <param name="dataTable">数据集</param>
        /// <returns>实体集合</returns>
        public static List<T> GetListByDataTable<T>(DataTable dataTable)
        {

            List<T> listT = null;
            // A null or row-less table gives an empty list.
            if (dataTable == null || dataTable.Rows.Count <= 0)
            {
                listT = new List<T>();
                return listT;
            }


            // This instance exists only to read the property list, so T needs a public
            // parameterless constructor.
            T tInstance = Activator.CreateInstance<T>();
            PropertyInfo[] arryTp = tInstance.GetType().GetProperties();
            // A type with no public properties gives null here, not an empty list.
            if (arryTp == null || arryTp.Length <= 0)
                return listT;

            listT = new List<T>();
            foreach (DataRow dr in dataTable.Rows)
            {
                T t = System.Activator.CreateInstance<T>();
                foreach (PropertyInfo pi in arryTp)
                {

                    string columnName = pi.Name; //列名和类的属性的名称必须保持一致
                    bool flag = false;
                    // Properties without a column of the same name keep their default value.
                    flag = dataTable.Columns.Contains(columnName);
                    if (!flag)
                    {
                        continue;
                    }

                    //判断数据集取出的值
                    object drValue = dr[columnName];
                    // Cells that StringHelper.ObjectIsNullOrEmpty reports as empty are not
                    // assigned, so the property keeps its default.
                    if (StringHelper.ObjectIsNullOrEmpty(drValue))
                    {
                        continue;
                    }

                    if (!pi.CanWrite)
                    {
                        continue;
                    }

                    //转换为与模型一致的类型
                    object valueByConvert = null;
                    string drDataType = dataTable.Columns[columnName].DataType.Name;
                    // piType is a SystemDataType name, so an int or int? property gives "Int" and
                    // a long or long? property gives "Long". Only these pairings and MySqlDateTime
                    // columns are converted; every other value is assigned unchanged, and SetValue
                    // throws if its type does not fit the property.
                    string piType = SystemHelper.GetSystemDataType(pi).ToString();
                    if (drDataType == "Int32" && piType == "Int")
                    {
                        valueByConvert = StringHelper.ObjectToInt(drValue, 0);
                    }
                    else if (drDataType == "Int64" && piType == "Long")
                    {
                        valueByConvert = StringHelper.ObjectToLong(drValue, 0);
                    }
                    else if (drDataType == "MySqlDateTime")
                    {
                        //目前数据库日期类型为MySqlDateTime，无法直接转为DateTime
                        valueByConvert = StringHelper.ObjectToDateTime(drValue, null);
                    }
                    else
                    {
                        valueByConvert = drValue;
                    }

                    pi.SetValue(t, valueByConvert, null);
                }

                listT.Add(t);
            }


            return listT;
        }

        /// <summary>   
        /// 拆分表   
        /// </summary>   
        /// <param name="originalTab">原始表</param>   
        /// <param name="rowsNum">每份分的行数</param>   
        /// <returns></returns>   
        public static List<DataTable> SplitDataTable(DataTable originalTab, int rowsNum)
        {
            //算出可以将原表拆分成几个表   
            int tableNum = originalTab.Rows.Count / rowsNum;   //商为几则能拆几个完整的表   
            // For example, 25 rows with rowsNum 10 give tableNum 2 and leftRows 5; the remainder
            // joins the last table, so the tables get rows 0-9 and 10-24. A rowsNum of 0 throws
            // DivideByZeroException in the division above.
            int leftRows = originalTab.Rows.Count % rowsNum; //余数为几表示有一个表的行数不是rowsNum   
            //定义DataTable数组，数组长度为上面算得的个数   
            List<DataTable> listDataTable = new List<DataTable>();
            // With fewer rows than rowsNum, the source table itself is returned rather than a
            // copy, so changes made through the list reach the caller's table.
            if (tableNum == 0)
            {
                listDataTable.Add(originalTab);
            }
            else
            {
                DataTable[] tables = new DataTable[tableNum];
                for (int i = 0; i < tableNum; i++)
                {
                    //新建表   
                    tables[i] = new DataTable();
                    //拷贝原始表的框架到新建的表   
                    foreach (DataColumn dc in originalTab.Columns)
                    {
                        // Only column names and data types are copied; keys, constraints and the
                        // table name are not.
                        tables[i].Columns.Add(dc.ColumnName, dc.DataType);
                    }
                }
                for (int i = 0; i < tableNum; i++)
                {
                    if (i != tableNum - 1)//不是最后一个DataTable时执行  
                    {
                        for (int k = i * rowsNum; k < (i + 1) * rowsNum; k++)
                        {
                            // ImportRow copies the row's values into the new table and leaves
                            // originalTab unchanged.
                            tables[i].ImportRow(originalTab.Rows[k]);
                        }
                    }
                    else//是最后一个DataTable执行  
                    {
                        for (int k = i * rowsNum; k < (i + 1) * rowsNum + leftRows; k++)
                        {
                            tables[i].ImportRow(originalTab.Rows[k]);
                        }
                    }
                }

                foreach (var dataTable in tables)
                {
                    listDataTable.Add(dataTable);
                }
            }

            return listDataTable;
        }
    }
}
