/*
 * Keeps a single SqlConnection that ConnectDAL opens, and every command in the class runs on it.
 * ConnectDAL therefore has to succeed before any other call. The existence checks go through
 * Count, which binds the id as @id and reads COUNT(*). The inserts bind each value as a parameter
 * and send nulls as DBNull.
 */
using System;
using System.Data.SqlClient;

namespace Matrix.TorsaRix.DAL
{
    /// <summary>
    /// The MatrixProject data layer: one open connection to the MatrixProject catalog, and the
    /// reads and writes the order-registration import needs.
    /// </summary>
    public class MxPXPOLayer
    {
        /// <summary>
        /// A shared instance slot; nothing in this class assigns it.
        /// </summary>
        public static MxPXPOLayer Default { get; set; }

        private SqlConnection connection = null;

        /// <summary>
        /// Opens the catalog the connection string names; throws when that fails.
        /// </summary>
        public void ConnectDAL(string connectionString)
        {
            SqlConnection conn = new SqlConnection(connectionString);
            conn.Open();
            // The field is assigned only after Open succeeds, so a failed open leaves any earlier
            // connection in place.
            connection = conn;
        }

        public bool RelationExists(int relationID)
        {
            return Count("SELECT COUNT(*) FROM Relations WHERE RelationID = @id", relationID) > 0;
        }

        public bool ProjectExists(int projectID)
        {
            return Count("SELECT COUNT(*) FROM Projects WHERE ProjectID = @id", projectID) > 0;
        }

        public void AddRelation(int relationID, string name)
        {
            SqlCommand cmd = new SqlCommand("INSERT INTO Relations (RelationID, Name) VALUES (@id, @name)", connection);
            cmd.Parameters.AddWithValue("@id", relationID);
            // AddWithValue treats a null value as a parameter that was not supplied, so null is
            // sent as DBNull to store SQL NULL.
            cmd.Parameters.AddWithValue("@name", (object)name ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        public void AddProject(int projectID, int? relationID, string description)
        {
            SqlCommand cmd = new SqlCommand("INSERT INTO Projects (ProjectID, RelationID, Description) VALUES (@id, @relation, @description)", connection);
            cmd.Parameters.AddWithValue("@id", projectID);
            // Casting the int? to object boxes an empty value to null, so ?? can substitute
            // DBNull. For example, null becomes DBNull and 5 becomes a boxed 5.
            cmd.Parameters.AddWithValue("@relation", (object)relationID ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@description", (object)description ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        private int Count(string sql, int id)
        {
            SqlCommand cmd = new SqlCommand(sql, connection);
            cmd.Parameters.AddWithValue("@id", id);
            // COUNT(*) comes back as an object and is converted here. For example, one matching
            // row gives 1, and RelationExists returns true.
            return Convert.ToInt32(cmd.ExecuteScalar());
        }
    }
}
