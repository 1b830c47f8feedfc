// Stand-in interop for Blazor-ApexCharts' JS (package not served here): hands ApexChart<TItem>'s JSON config to the
// npm package `apexcharts` (its UMD build sets window.ApexCharts). The chart instance is kept on its element.

let loading;

// Loads apexcharts from the path the .NET side gives (ApexChartsAssets.ScriptPath) unless the page already has it.
function loadApexCharts(scriptPath) {
    if (window.ApexCharts) return Promise.resolve();
    loading ??= new Promise((resolve, reject) => {
        const script = document.createElement('script');
        script.src = scriptPath;
        script.onload = () => resolve();
        script.onerror = () => reject(new Error(`apexcharts could not be loaded from ${scriptPath}`));
        document.head.appendChild(script);
    });
    return loading;
}

// Strings holding JavaScript functions (formatters, tooltip.custom) become functions.
function revive(value) {
    if (typeof value === 'string') {
        return /^\s*function\b/.test(value) ? new Function(`return (${value});`)() : value;
    }
    if (Array.isArray(value)) return value.map(revive);
    if (value && typeof value === 'object') {
        for (const key of Object.keys(value)) value[key] = revive(value[key]);
    }
    return value;
}

function toConfig(json, events, hasAnimationEnd) {
    const config = revive(JSON.parse(json));
    if (hasAnimationEnd) {
        config.chart.events = { animationEnd: () => events.invokeMethodAsync('AnimationEnd') };
    }
    return config;
}

export async function render(element, scriptPath, json, events, hasAnimationEnd, debug) {
    await loadApexCharts(scriptPath);
    const config = toConfig(json, events, hasAnimationEnd);
    if (debug) console.debug('apexcharts config', config);
    element._apexEvents = { events, hasAnimationEnd };
    element._apexChart = new window.ApexCharts(element, config);
    await element._apexChart.render();
}

export async function updateOptions(element, json, redrawPaths, animate, updateSyncedCharts) {
    const chart = element._apexChart;
    if (!chart) return;
    const { events, hasAnimationEnd } = element._apexEvents;
    await chart.updateOptions(toConfig(json, events, hasAnimationEnd), redrawPaths, animate, updateSyncedCharts);
}

export async function updateSeries(element, json, animate) {
    const chart = element._apexChart;
    if (!chart) return;
    await chart.updateSeries(JSON.parse(json), animate);
}

export function destroy(element) {
    element._apexChart?.destroy();
    element._apexChart = undefined;
    element._apexEvents = undefined;
}
