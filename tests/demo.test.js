const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { start } = require('./server');

const juices = '#multiselect_Juices_';
let site, page;
before(async () => { site = await start(); });
after(() => site.stop());

async function open() {
    page = await site.browser.newPage();
    await page.goto(site.url);
    return page;
}
const texts = selector => page.$$eval(selector + ' label', labels => labels.map(l => l.textContent));
const checked = () => page.$$eval(juices + 'MSDDLB_cblst input', boxes => boxes.map(b => b.checked));
const box = () => page.inputValue(juices + 'MSDDLB_txtbox');

test('the demo page lists the food items and the juices in the set appearance', async () => {
    await open();
    assert.deepStrictEqual(await texts('#multiselect_foodItems_MSDDLB_cblst'), ['Orange', 'Garlic bread',
        'Fruit Salad', 'Pasta', 'French Fries', 'Veg Pizza', 'Chicken Burger', 'Veg Burger', 'Chicken Nuggets',
        'French Fries', 'Fruit Salad', 'Pasta', 'French Fries', 'Fruit Salad', 'Pasta', 'French Fries']);
    assert.deepStrictEqual(await texts(juices + 'MSDDLB_cblst'), ['ALL', 'Apple', 'Orange', 'Grapes']);
    for (const control of ['#multiselect_foodItems_', juices]) {
        const look = await page.evaluate(prefix => {
            const part = name => getComputedStyle(document.querySelector(prefix + name));
            const [panel, text, list] = [part('MSDDLB_pnl'), part('MSDDLB_txtbox'), part('MSDDLB_div')];
            return [panel.width, panel.height, text.fontFamily, text.fontSize, text.color,
                text.backgroundColor, list.backgroundColor];
        }, control);
        assert.deepStrictEqual(look, ['160px', '15px', '"Trebuchet MS"', '13px', 'rgb(0, 0, 0)',
            'rgb(255, 255, 255)', 'rgb(211, 211, 211)']);
    }
});

test('the box and the arrow open and close the list, Enter closes it', async () => {
    await open();
    const list = () => page.isVisible(juices + 'MSDDLB_div');
    await page.click(juices + 'MSDDLB_txtbox');
    assert.deepStrictEqual([await list(), await page.isVisible(juices + 'MSDDLB_iframe')], [true, true]);
    await page.click(juices + 'MSDDLB_txtbox');
    assert.strictEqual(await list(), false);
    await page.click(juices + 'colDDImage');
    assert.strictEqual(await list(), true);
    await page.click(juices + 'colDDImage');
    assert.strictEqual(await list(), false);
    await page.click(juices + 'colDDImage');
    await page.click(juices + 'MSDDLB_cblst_1');
    await page.keyboard.press('Enter');
    assert.deepStrictEqual([await list(), page.url()], [false, site.url]);
});

test('checking items, ALL, a row and the mouse over a row', async () => {
    await open();
    await page.click(juices + 'MSDDLB_txtbox');
    await page.click(juices + 'MSDDLB_cblst_1');
    await page.click(`label[for="${juices.slice(1)}MSDDLB_cblst_3"]`);
    assert.deepStrictEqual([await box(), await page.inputValue(juices + 'HdnField')], ['Apple,Grapes', 'Apple,Grapes']);
    await page.click(juices + 'MSDDLB_cblst_0');
    assert.deepStrictEqual([await box(), await checked()], ['ALL', [true, true, true, true]]);
    await page.click(juices + 'MSDDLB_cblst_2');
    assert.deepStrictEqual([await box(), await checked()], ['Apple,Grapes', [false, true, false, true]]);
    const row = page.locator(juices + 'MSDDLB_cblst tr').nth(1);
    const area = await row.boundingBox();
    await page.mouse.click(area.x + area.width - 2, area.y + area.height / 2);
    assert.deepStrictEqual([await box(), await row.getAttribute('class')], ['Grapes', 'ItemSelected']);
    await page.mouse.move(0, 0);
    assert.strictEqual(await row.getAttribute('class'), 'ItemUnSelected');
    await page.click(juices + 'MSDDLB_cblst_3');
    assert.strictEqual(await box(), 'Please select...');
});

test('posting back the checked juices shows them on aqua, none shows No Juice Selected on beige', async () => {
    await open();
    const submit = async () => { await Promise.all([page.waitForNavigation(), page.click('#Button1')]); };
    const label = () => page.$eval('#lblSelectedItem', l => [l.textContent, getComputedStyle(l).backgroundColor]);
    await page.click(juices + 'MSDDLB_txtbox');
    await page.click(juices + 'MSDDLB_cblst_1');
    await page.click(juices + 'MSDDLB_cblst_3');
    await page.click(juices + 'colDDImage');
    await submit();
    assert.deepStrictEqual([await label(), await box()], [['Apple,Grapes', 'rgb(0, 255, 255)'], 'Apple,Grapes']);
    await page.click(juices + 'MSDDLB_txtbox');
    await page.click(juices + 'MSDDLB_cblst_1');
    await page.click(juices + 'MSDDLB_cblst_3');
    await page.click(juices + 'colDDImage');
    await submit();
    assert.deepStrictEqual(await label(), ['No Juice Selected', 'rgb(245, 245, 220)']);
});
