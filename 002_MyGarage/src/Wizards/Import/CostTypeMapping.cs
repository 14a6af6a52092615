/*
 * Pairs a cost-type description from an import file with a database cost type.
 */
namespace MyGarage.Wizards.Import
{
    class CostTypeMapping
    {
        public int DBID;
        public string DBDescription = "";
        public int ImportID;
        public string ImportDescription = "";
    }//Class
}//namespace
