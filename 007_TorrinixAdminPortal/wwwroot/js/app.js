// The browser functions the portal calls through IJSRuntime.

// Catalog cache in localStorage with an expiry (FetchService): setCatalogItem(key, value, durationMs), getCatalogItem(key).
window.setCatalogItem = (key, value, durationMs) => {
    localStorage.setItem(key, JSON.stringify({ value: value, expires: Date.now() + durationMs }));
};

window.getCatalogItem = (key) => {
    const stored = localStorage.getItem(key);
    if (!stored) return null;
    try {
        const item = JSON.parse(stored);
        if (item.expires < Date.now()) {
            localStorage.removeItem(key);
            return null;
        }
        return item.value;
    } catch {
        localStorage.removeItem(key);
        return null;
    }
};

// The UI culture (CultureSelector sets it and reloads; pages read it).
window.blazorCulture = {
    get: () => window.localStorage['BlazorCulture'],
    set: (value) => window.localStorage['BlazorCulture'] = value
};

// Saves bytes (byte[] from .NET, or a stream reference) as a file.
window.downloadFileFromStream = async (fileName, content) => {
    const data = content && typeof content.arrayBuffer === 'function' ? await content.arrayBuffer() : content;
    const blob = new Blob([data]);
    const url = URL.createObjectURL(blob);
    const anchor = document.createElement('a');
    anchor.href = url;
    anchor.download = fileName ?? '';
    anchor.click();
    anchor.remove();
    URL.revokeObjectURL(url);
};

// The browser's position as [latitude, longitude]; null when it is refused or unavailable.
window.getCoords = () => new Promise((resolve) => {
    if (!navigator.geolocation) {
        resolve(null);
        return;
    }
    navigator.geolocation.getCurrentPosition(
        (position) => resolve([position.coords.latitude, position.coords.longitude]),
        () => resolve(null),
        { timeout: 5000 });
});
