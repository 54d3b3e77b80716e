using Newtonsoft.Json;

namespace BcfApiService.DTOs
{
	/// <summary>
	/// JSON shape of a topic comment, with snake_case names; every field, dates included, is a
	/// plain string.
	/// </summary>
	public class CommentDTO
	{
		[JsonProperty("guid")]
		public string Guid { get; set; }

		[JsonProperty("date")]
		public string Date { get; set; }

		[JsonProperty("author")]
		public string Author { get; set; }

		[JsonProperty("comment")]
		public string Comment { get; set; }

		[JsonProperty("topic_guid")]
		public string TopicGuid { get; set; }

		[JsonProperty("modified_date")]
		public string ModifiedDate { get; set; }

		[JsonProperty("modified_author")]
		public string ModifiedAuthor { get; set; }
	}
}
