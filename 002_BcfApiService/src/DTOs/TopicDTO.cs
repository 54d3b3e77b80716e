using Newtonsoft.Json;

namespace BcfApiService.DTOs
{
	/// <summary>
	/// TopicService fills it with an upper-case GUID and a UTC creation date ending in Z.
	/// </summary>
	public class TopicDTO
	{
		[JsonProperty("guid")]
		public string Guid { get; set; }

		[JsonProperty("topic_type")]
		public string TopicType { get; set; }

		[JsonProperty("title")]
		public string Title { get; set; }

		[JsonProperty("creation_date")]
		public string CreationDate { get; set; }

		[JsonProperty("creation_author")]
		public string CreationAuthor { get; set; }
	}
}
