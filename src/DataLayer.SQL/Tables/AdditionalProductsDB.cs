/*
 * Maps rows of the ADDITIONAL_PRODUCTS table to AdditionalProducts models and back. Reads run
 * through GetData and ToModel; writes are SQL strings with the values inlined, run by
 * ExecuteNonQuery. A row is keyed by the single integer ADDITIONAL_PRODUCTSID, which Get,
 * UpdateField and Delete inline unquoted. Every call opens its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class AdditionalProductsDB : BaseSQLTable
    {
        public const string TABLE_NAME = "ADDITIONAL_PRODUCTS";

        #region ToModel Function

        /// <summary>
        /// Fills the properties in the listed order. A conversion that throws leaves that property
        /// and all later ones at a new AdditionalProducts' values, and the partial model is still
        /// returned. NULL text gives an empty string, and NULL price, id or dates give 0 or
        /// DateTime.MinValue.
        /// </summary>
        private AdditionalProducts ToModel(DataRow row)
        {
            AdditionalProducts model = new AdditionalProducts();

            try
            {
                model.AdditionalProductsID = Convert.ToInt32(DbValue(row[@"ADDITIONAL_PRODUCTSID"]));
                model.ProductCode = Convert.ToString(row[@"PRODUCT_CODE"]);
                model.ProductDesc = Convert.ToString(row[@"PRODUCT_DESC"]);
                model.MoreDetail = Convert.ToString(row[@"MORE_DETAIL"]);
                model.Active = Convert.ToString(row[@"ACTIVE"]);
                model.ProductPrice = Convert.ToSingle(DbValue(row[@"PRODUCT_PRICE"]));
                model.AddInt = Convert.ToString(row[@"ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row[@"ADDDTE"]));
                model.UpdateInt = Convert.ToString(row[@"UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row[@"UPDDTE"]));
                model.Comments = Convert.ToString(row[@"COMMENTS"]);
                model.Notes = Convert.ToString(row[@"NOTES"]);

            }
            catch (Exception ex)
            {
                // Something has gone wrong, let's not fail the entire app
                // because of bad data
                Console.WriteLine(ex.Message);
            }

            return model;
        }
        #endregion ToModel Function

        public IEnumerable<AdditionalProducts> GetPage(int pageSize, int pageNumber)
        {
            // For now, let's grab the whole table
            var sql = $@"SELECT * FROM [{TABLE_NAME}]";

            // The query waits until enumeration begins and repeats on each new enumeration of the
            // iterator.
            var dt = GetData(sql);

            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<AdditionalProducts> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.AdditionalProducts filter)
        {
            // Return all pages for now.
            return GetPage(0, 0);
        }

        public AdditionalProducts Get(int additionalProductsID)
        {
            var sql = $@"SELECT * FROM [{TABLE_NAME}] WHERE ";

            // The id is inlined as a bare number, so id 5 gives WHERE [ADDITIONAL_PRODUCTSID] = 5.
            sql += $@"[ADDITIONAL_PRODUCTSID] = {additionalProductsID}";

            var dt = GetData(sql);

            if (dt.Rows.Count == 0)
                return null;

            var row = dt.Rows[0];
            return (ToModel(row));
        }

        public AdditionalProducts Add(AdditionalProducts Additionalproducts)
        {
            // Construct the query
            StringBuilder sb = new StringBuilder
                (@"INSERT INTO [ADDITIONAL_PRODUCTS] (");

            // Covered INSERT INTO [ADDITIONAL_PRODUCTS], what follows are
            // the fields that we want to set
            sb.Append($@"{{ADDITIONAL_PRODUCTSID}}");
            sb.Append($@"{{PRODUCT_CODE}}");

            sb.Append($@"{{PRODUCT_DESC}}");

            sb.Append($@"{{MORE_DETAIL}}");

            sb.Append($@"{{ACTIVE}}");

            sb.Append($@"{{PRODUCT_PRICE}}");

            sb.Append($@"{{ADDINT}}");

            sb.Append($@"{{ADDDTE}}");

            sb.Append($@"{{UPDINT}}");

            sb.Append($@"{{UPDDTE}}");

            sb.Append($@"{{COMMENTS}}");

            sb.Append($@"{{NOTES}}");
            // Turns the {NAME} runs into a bracketed list. "}{" must be replaced before the lone
            // braces, so {A}{B} becomes {A], [B} and then [A], [B].
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");


            sb.Append(") VALUES (");


            // Values pair with the column names by position. Numbers are quoted like text, and
            // null strings are written as ''.
            sb.Append($"'{Additionalproducts.AdditionalProductsID.ToString()}', ");
            sb.Append($"'{Additionalproducts.ProductCode?.Replace("'", "''")}', ");
            sb.Append($"'{Additionalproducts.ProductDesc?.Replace("'", "''")}', ");
            sb.Append($"'{Additionalproducts.MoreDetail?.Replace("'", "''")}', ");
            sb.Append($"'{Additionalproducts.Active?.Replace("'", "''")}', ");
            // The invariant culture writes 9.5 as 9.5 regardless of the current culture's decimal
            // separator.
            sb.Append($"'{Additionalproducts.ProductPrice.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Additionalproducts.AddInt?.Replace("'", "''")}', ");
            // Dates carry a literal T and stop at whole seconds.
            sb.Append($"'{Additionalproducts.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Additionalproducts.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Additionalproducts.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Additionalproducts.Comments?.Replace("'", "''")}', ");
            sb.Append($"'{Additionalproducts.Notes?.Replace("'", "''")}', ");
            sb.Length -= 2;
            sb.Append(")");
            var sqlStatementA = sb.ToString();
            ExecuteNonQuery(sqlStatementA);

            return null;
        }

        public int Add(List<AdditionalProducts> list)
        {
            // Inserts happen one by one on separate connections; a throw stops the loop after
            // earlier rows are stored.
            foreach (AdditionalProducts item in list)
            {
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(int additionalProductsID, string fieldName, string value)
        {
            // The field name has "]" doubled inside brackets. The value is always quoted text, so
            // null writes '' and the price column depends on the server converting the text.
            var sql = $@"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            sql += $@"[ADDITIONAL_PRODUCTSID] = {additionalProductsID}";

            ExecuteNonQuery(sql);
        }

        public void UpdateField(int additionalProductsID, ChangeRequest change)
        {
            UpdateField(additionalProductsID, change.FieldName, change.Data);
        }

        public void Update(int additionalProductsID, BatchUpdateModel<AdditionalProducts> update)
        {
            foreach (var fieldUpdate in update.FieldUpdates)
            {
                // Each field becomes its own UPDATE; a failure leaves earlier fields changed.
                UpdateField(additionalProductsID, fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }

        public void Delete(int additionalProductsID)
        {
            var sql = $@"DELETE FROM [ADDITIONAL_PRODUCTS] WHERE ";
            sql += $@"[ADDITIONAL_PRODUCTSID] = {additionalProductsID}";

            // The affected-row count is discarded, so a missing id raises nothing.
            ExecuteNonQuery(sql);
        }
    }
}
