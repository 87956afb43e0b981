/*
 * Checks through assertions that HttpHelper decodes query values only up to the fragment, and that
 * rewriting one parameter escapes its value, keeps the other parameters and keeps the fragment.
 */
using Xunit;

public class HttpHelperTests
{
    [Fact]
    public void ParseQueryStringDecodesValuesUpToTheFragment()
    {
        var parameters = HttpHelper.ParseQueryString("http://localhost:8080/shop?item=red%20hat+caf%C3%A9&token=ab==&page=1#top");
        Assert.Equal("red hat café", parameters["item"]);
        // The value keeps its own '=' signs, so only the first '=' may split a pair.
        Assert.Equal("ab==", parameters["token"]);
        Assert.Equal("1", parameters["page"]);
    }

    [Fact]
    public void ReplaceQueryStringParameterEscapesValuesAndKeepsTheFragment()
    {
        Assert.Equal("http://localhost:8080/shop?q=a%26b&name=blue%20cap&page=1#top",
            HttpHelper.ReplaceQueryStringParameter("http://localhost:8080/shop?q=a%26b&name=red%20hat&page=1#top", "name", "blue cap"));
        // A URL without a query gains one.
        Assert.Equal("http://localhost:8080/shop?page=2", HttpHelper.ReplaceQueryStringParameter("http://localhost:8080/shop", "page", "2"));
        // The '?' inside the fragment is not a query; the new query goes before '#'.
        Assert.Equal("http://localhost:8080/shop?page=2#/cart?item=1", HttpHelper.ReplaceQueryStringParameter("http://localhost:8080/shop#/cart?item=1", "page", "2"));
    }
}
