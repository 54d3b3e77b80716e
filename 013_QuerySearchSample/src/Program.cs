new SearchService().StartSearch();
