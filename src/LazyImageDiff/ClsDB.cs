/*
 * Wraps a SQLite database for image analysis data. Call Open first; it creates the IMG_DATA and
 * YUV_TABLE tables inside a transaction when the database has no schema objects. Batch writes
 * follow: Begin, then any number of AddImageData calls on one shared command, then Commit. Dispose
 * releases the command and closes the connection.
 */
using System;
using System.Text;
using System.Data.SQLite;

namespace LazyImageDiff
{
    class ClsDB : IDisposable
    {
        private SQLiteConnection _conn;
        private SQLiteCommand _cmd;
        public string LastSQL;
        public ClsDB()
        {
            // The relative file name resolves against the current working directory.
            _conn = new SQLiteConnection("Data Source = Test.db");
        }
        public void Dispose()
        {
            // Does not commit; a transaction still open from Begin is not committed here.
            if (_cmd != null)
            {
                _cmd.Dispose();
                _cmd = null;
            }
            if (_conn != null)
            {
                _conn.Close();
                _conn = null;
            }
        }
        public void Open()
        {
            _conn.Open();
            using (SQLiteCommand cmd = new SQLiteCommand(_conn))
            {
                //テーブルが存在しなければ作成
                cmd.CommandText = "begin";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "select * from sqlite_master";

                // Set when sqlite_master has any row, so the tables are created only in a database
                // with no schema objects at all. Any existing object skips creation.
                bool isOk = false;
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Columns 0 and 1 of sqlite_master are the object's type and name.
                        Console.WriteLine(dr[0] + ":" + dr[1]);
                        isOk = true;
                    }
                }
                if (!isOk)
                {
                    cmd.CommandText = "CREATE TABLE IMG_DATA ( ID integer primary key " + /* INTEGER */
                                                            ",  PATH NVARCHAR(255) " + /* NVARCHAR(255) */
                                                            ",  IS_ARCHIVE integer " +/* INTEGER */
                                                            ",  WIDTH integer " +/* INTEGER */
                                                            ",  HEIGHT integer " +/* INTEGER */
                                                            ",  WH_RATE real " + /* REAL */
                                                            ",  LUM integer " + /* INTEGER */
                                                        ")";
                    cmd.ExecuteNonQuery();

                    // The composite key numbers each image's YUV rows by SUB_ID under the image's
                    // ID.
                    cmd.CommandText = "CREATE TABLE YUV_TABLE ( ID integer " + /* INTEGER */
                                                            ",  SUB_ID integer " + /* INTEGER */
                                                            ",  Y integer " + /* INTEGER */
                                                            ",  U integer " + /* INTEGER */
                                                            ",  V integer " + /* INTEGER */
                                                            ",  primary key (ID, SUB_ID) "+
                                                        ")";
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = "commit";
                cmd.ExecuteNonQuery();
            }
        }

        public void Begin() 
        {
            // AddImageData uses _cmd without creating it, so Begin or Commit must run first.
            if (_cmd == null)
            {
                _cmd = new SQLiteCommand(_conn);
            }
            _cmd.CommandText = "begin";
            _cmd.ExecuteNonQuery();
        }
        public void Commit()
        {
            if (_cmd == null)
            {
                _cmd = new SQLiteCommand(_conn);
            }
            _cmd.CommandText = "commit";
            _cmd.ExecuteNonQuery();
       }

        public void AddImageData(ImgData img)
        {
            //update startの時の【INSERT INTO IMG_DATA] 
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO IMG_DATA (ID, PATH, IS_ARCHIVE, WIDTH, HEIGHT, WH_RATE, LUM)");
            sb.Append("VALUES(@ID, @PATH, @IS_ARCHIVE, @WIDTH, @HEIGHT, @WH_RATE, @LUM)");
            // The command is reused, so earlier parameters are cleared before new ones are bound.
            _cmd.Parameters.Clear();
            // ID is the primary key, so inserting the same PathID a second time fails.
            _cmd.Parameters.AddWithValue("@ID", img.PathID);
            _cmd.Parameters.AddWithValue("@PATH", img.Path);
            // The flag is stored as integer 1 or 0.
            if (img.IsArcFile)
            {
                _cmd.Parameters.AddWithValue("@IS_ARCHIVE", 1); //IS_ARCHIVE
            }
            else
            {
                _cmd.Parameters.AddWithValue("@IS_ARCHIVE", 0); //IS_ARCHIVE
            }
            _cmd.Parameters.AddWithValue("@WIDTH", img.Width); //WIDTH
            _cmd.Parameters.AddWithValue("@HEIGHT", img.Height); //HEIGHT
            _cmd.Parameters.AddWithValue("@WH_RATE", img.WHRate); // WH_RATE
            _cmd.Parameters.AddWithValue("@LUM", img.Lum); // LUM
            _cmd.CommandText = sb.ToString();
            // Holds the SQL text without parameter values, for inspection after a failure.
            LastSQL = sb.ToString();
            _cmd.ExecuteNonQuery();//「実行する」

            //YUVテーブルの登録
            if (img.IsYUV)
            {
                string insertSQL = "INSERT INTO YUV_TABLE (ID, SUB_ID, Y, U ,V) VALUES(@ID, @SUB_ID, @Y, @U, @V)";
                // SUB_ID counts from 0 in ListYUV order. When IsYUV is false only the IMG_DATA row
                // is written.
                int sub_id = 0;
                foreach (S_YUV yuv in img.ListYUV)
                {
                    _cmd.Parameters.Clear();
                    _cmd.Parameters.AddWithValue("@ID", img.PathID);
                    _cmd.Parameters.AddWithValue("@SUB_ID", sub_id);
                    _cmd.Parameters.AddWithValue("@Y", yuv.Y);
                    _cmd.Parameters.AddWithValue("@U", yuv.U);
                    _cmd.Parameters.AddWithValue("@V", yuv.V);
                    _cmd.CommandText = insertSQL;
                    LastSQL = insertSQL;
                    _cmd.ExecuteNonQuery();//「実行する」
                    sub_id++;
                }
            }

        }

    }
}
