using MySql.Data.MySqlClient; 
using System.Data;
using System.Linq;

namespace prireRen
{
    public class connect
    {
        public MySqlConnection con = new MySqlConnection();  // create connection object
        MySqlCommand cmd = new MySqlCommand();               // create command object
        MySqlDataAdapter ad = new MySqlDataAdapter();        // create data adapter oddect
        DataTable dtd = new DataTable();                     // create datatable object

        public connect()
        {
            Initialize();                                    // execuite initialize() methed
        }

        private void Initialize()                            // intialize the data connection
        {
          string connString = "Server=localhost;port=3311;database=pipossimple;uid=root;Pwd=YOUR_PASSWORD;";
            con = new MySqlConnection(connString);           // create real connection string
        }

        // use this mthod to execuct insert, delete and update command.
        public void idu(string str, params MySqlParameter[] parameters)
        {
            cmd.Connection = con;
            cmd.CommandText = str;
            cmd.Parameters.Clear();
            cmd.Parameters.AddRange(parameters);
            cmd.ExecuteNonQuery();
        }


        // use this method to run select command
        public DataTable select(string str, params MySqlParameter[] parameters)
        {
            DataSet ds = new DataSet();
            cmd.Connection = con;
            cmd.CommandText = str;
            cmd.Parameters.Clear();
            cmd.Parameters.AddRange(parameters);
            ad.SelectCommand = cmd;
            ad.Fill(ds);
            return ds.Tables[0];
        }

        // use this mthod to return connection. if is need to open other creation to query data from databse. ex. in opne the report model
        public MySqlConnection con1()
        {
            var connString = "Server=localhost;port=3311;database=pipossimple;uid=root;Pwd=YOUR_PASSWORD;";
            MySqlConnection connection = new MySqlConnection(connString);
            return connection;
        }

        // use this mthod for open connection
        public bool open()
        {
            if (con.State.ToString() == "Closed")
            {
                con.Open();
                return true;
            }
            else
            {
                return false;
            }
        }

        // use this method to stop connection;
        public bool close()
        {
            if (con.State.ToString() == "Open")
            {
                con.Close();
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
