/*
 * Holds a list of ShromazdeniTable rows as a web API response.
 */
using Shromazdeni.Model.Database;
using System.Collections.Generic;

namespace Shromazdeni.Control.WebApiResponse {
    class ListShromazdeniResponse {
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<ShromazdeniTable> data = new List<ShromazdeniTable> ();
    }
}
