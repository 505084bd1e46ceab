/*
 * These classes are plain data holders for customers, visit stages, persons and daily visit
 * records.
 */
namespace HH.Project.Dtos
{
    public class CUS_Customer
    {
        public int Id { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// Nullable, so a customer may have no visit stage.
        /// </summary>
        public int? visitStage { get; set; }
    }
    public class DV_VisitStage
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
    public class OR_Person
    {
        public int Id { get; set; }
        public string PsnNum { get; set; }
    }
}
namespace HH.Project.Dtos.世达
{
    public class DV_DayVisitRecord
    {
        public int Id { get; set; }
        public int VisitCustomerId { get; set; }
        public int IdCreater { get; set; }
        public DateTime VisitTime { get; set; }
        /// <summary>
        /// Null when no order date is predicted.
        /// </summary>
        public DateTime? PredictOrderDate { get; set; }
    }
}
